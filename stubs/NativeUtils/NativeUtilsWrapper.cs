// Stand-in for NativeUtilsWrapper, the game's bridge to the phone (camera and gallery, clipboard,
// XG push registration, screen bounds). There is no phone here: the calls do nothing, except the
// gallery: its photos are the files of the folder Gallery in the data folder (none unless a user or
// a test put them there); a pick copies the newest to the asked path and calls the callback with it.
// The screen bounds are the engine screen's.
using UnityEngine;

public static class NativeUtilsWrapper
{
    public enum CameraOrGallery { Camera, Gallery }

    public static void OpenNativeCameraView(CameraOrGallery source, string objectName, string callbackName, string savePath, int targetResolution, int maxKB, int remainNum, bool square)
    {
        string gallery = System.IO.Path.Combine(Application.persistentDataPath, "Gallery");
        GameObject receiver = GameObject.Find(objectName);
        if (source != CameraOrGallery.Gallery || !System.IO.Directory.Exists(gallery) || receiver == null)
        {
            return;
        }
        string newest = null;
        foreach (string photo in System.IO.Directory.GetFiles(gallery))
        {
            if (newest == null || System.IO.File.GetLastWriteTimeUtc(photo) > System.IO.File.GetLastWriteTimeUtc(newest))
            {
                newest = photo;
            }
        }
        if (newest != null)
        {
            System.IO.File.Copy(newest, savePath, true);
            // The phone's answer is a message with the path to the named object's scripts.
            foreach (MonoBehaviour script in receiver.GetComponents<MonoBehaviour>())
            {
                System.Reflection.MethodInfo callback = script.GetType().GetMethod(callbackName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (callback != null)
                {
                    callback.Invoke(script, new object[] { savePath });
                }
            }
        }
    }

    public static void SaveImageToGallery(string path, int targetResolution, int maxKB)
    {
    }

    public static void CopyToClipBoard(string text)
    {
    }

    public static void XGPushSetUidWrapper()
    {
    }

    public static float GetDeviceBoundWidth()
    {
        return Screen.width;
    }

    public static float GetDeviceBoundHeight()
    {
        return Screen.height;
    }
}
