// Stand-in for the encoding names of the engine's Mono runtime that .NET does not know: "utf_8"
// (HttpRequest reads web answers with it) is UTF-8 there. Registered when the game's assembly
// loads.
using System.Runtime.CompilerServices;
using System.Text;

namespace UnityEngine
{
    sealed class MonoEncodings : EncodingProvider
    {
        [ModuleInitializer]
        internal static void Register()
        {
            Encoding.RegisterProvider(new MonoEncodings());
        }

        public override Encoding GetEncoding(string name)
        {
            return name == "utf_8" ? new UTF8Encoding(false) : null;
        }

        public override Encoding GetEncoding(int codepage)
        {
            return null;
        }
    }
}
