using UnityEngine;

/// <summary>
/// One ad of the hall's ad banner.
/// </summary>
public class AdListCellView : MonoBehaviour
{
    public AdData data;

    public void Init(AdData data)
    {
        this.data = data;
    }
}
