using System;
using UnityEngine;

/// <summary>
/// The hall's ad banner: its cells lie side by side, one cell wide each; the banner shows one at
/// a time and turns to the next every few seconds, telling OnCurrentIndexChanged.
/// </summary>
public class AdListScrollView : MonoBehaviour
{
    public int Length;
    public Action<int> OnCurrentIndexChanged;

    private int currentIndex;
    private float turnInterval = 5f;

    /// <summary>
    /// Back to the first ad, and the turning starts again.
    /// </summary>
    public void ResetAdList()
    {
        CancelInvoke("Turn");
        currentIndex = 0;
        transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
        InvokeRepeating("Turn", turnInterval, turnInterval);
    }

    void Turn()
    {
        if (Length <= 1)
        {
            return;
        }
        currentIndex = (currentIndex + 1) % Length;
        UITexture cell = transform.childCount > 0 ? transform.GetChild(0).GetComponent<UITexture>() : null;
        float width = cell != null ? cell.width : 0;
        transform.localPosition = new Vector3(-currentIndex * width, transform.localPosition.y, transform.localPosition.z);
        if (OnCurrentIndexChanged != null)
        {
            OnCurrentIndexChanged(currentIndex);
        }
    }
}
