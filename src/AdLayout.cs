using UnityEngine;

/// <summary>
/// Where the hall's live list sits, with or without the ad banner above it.
/// </summary>
public struct AdLayout
{
    public Vector3 LiveListScrollViewParentPos;
    public Vector4 LiveListScrollViewClipRange;
}
