// Stand-in for NativeUtilsWrapper, the game's bridge to the phone (camera and gallery, clipboard,
// XG push registration, screen bounds). There is no phone here: the calls do nothing, so the
// camera's OnTakePhotoCallback is never sent, and the screen bounds are the engine screen's.
using UnityEngine;

public static class NativeUtilsWrapper
{
    public enum CameraOrGallery { Camera, Gallery }

    public static void OpenNativeCameraView(CameraOrGallery source, string objectName, string callbackName, string savePath, int targetResolution, int maxKB, int remainNum, bool square)
    {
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
