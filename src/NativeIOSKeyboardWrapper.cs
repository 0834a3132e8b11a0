/*
 * Declares native iOS keyboard entry points, but the public Open always returns false and Close
 * does nothing, so neither native function is called here.
 */
using System.Runtime.InteropServices;

public class NativeIOSKeyboardWrapper
{
    [DllImport("__Internal")]
    private static extern bool _OpenKeyboard(string gameobject, string method, string placeholder);

    [DllImport("__Internal")]
    private static extern void _CloseKeyboard();

    public static bool Open(string gameobject, string method, string placeholder)
    {
        return false;
    }

    public static void Close()
    {
    }
}
