using UnityEngine;

/// <summary>
/// One dot under the hall's ad banner; the dot of the ad on show is lit.
/// </summary>
public class AdListIndicatorCellView : MonoBehaviour
{
    public void setSelected(bool selected)
    {
        transform.Find("Selected").gameObject.SetActive(selected);
    }
}
