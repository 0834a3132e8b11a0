using UnityEngine;
using System;

/// <summary>
/// All static helper function goes here.
/// </summary>
public class UniWebViewHelper
{

    /// <summary>
    /// Whether the current app is running on iOS and screen is a retina one.
    /// </summary>
    /// <returns>Whether the current app is running on iOS and screen is a retina one.</returns>
    /// <remarks>Original object is UnityEngine.iPhone.generation. However this is deprecated in new Unity so we change it to a bool checking. As this is not supposed to be used by user, this change should have no effect to any user project.</remarks>
    [Obsolete("RunningOnRetinaIOS() is deprecated in ver1.7.0. Use ScreenHeight() and ScreenWidth() and set inset based on that instead.", true)]
    public static bool RunningOnRetinaIOS() { return false; }

    /// <summary>
    /// Get the screen's height. This is cross-platform and lead internal logic to a unified game screen. Please use this instead of the one from Unity system.
    /// </summary>
    /// <value>Screen's height.</value>
    /// <remarks>From v1.8.0, UniWebView will return physical screen's size instead of iOS retina's size, and android's mdpi/hdpi/xhdpi ones.</remarks>
    public static int screenHeight { get { return Screen.height; } }

    /// <summary>
    /// Get the screen's width. This is cross-platform and lead internal logic to a unified game screen. Please use this instead of the one from Unity system.
    /// </summary>
    /// <value>Screen's width.</value>
    /// <remarks>From v1.8.0, UniWebView will return physical screen's size instead of iOS retina's size, and android's mdpi/hdpi/xhdpi ones.</remarks>
    public static int screenWidth { get { return Screen.width; } }

}
