using UnityEngine;

/// <summary>
/// The result panel of a game (GameView's CombatResult): its share button shares the result once
/// per game; ShareOnce(null, true) from GameView makes it ready for the next result.
/// </summary>
public class CombatResultPannel : MonoBehaviour
{
    public static CombatResultPannel Instance;

    private bool shared;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// reset makes the result shareable again; otherwise the click (go) shares it, once.
    /// </summary>
    public void ShareOnce(GameObject go, bool reset)
    {
        if (reset)
        {
            shared = false;
            return;
        }
        if (shared)
        {
            return;
        }
        shared = true;
        GameView.Instance.OpenSharePlatformCLick();
    }
}
