/*
 * Resource path strings for audio clips and prefabs, gathered in one static class so loading code
 * can refer to them by name. The fields are public static and not readonly, so any code can
 * reassign a path at runtime. Each value is a folder prefix followed by an asset name.
 */
using UnityEngine;


public static class GameResPath
{
    // Avatar
    public static string DefaultAvatarPrefab = "Avatar/mrtx";


    //Audio
    public static string RoomMusicRes = "Audio/RoomMusic";
    /// <summary>
    /// Paths in this group start with the "Audio/" folder prefix and name audio clips.
    /// </summary>
    public static string MainMusicRes = "Audio/MainMusic";
    /// <summary>
    /// These two asset names are kept exactly as they stand, since the path must match the file
    /// name character for character.
    /// </summary>
    public static string JuanZhouBtnSoundRes = "Audio/卷轴按钮";
    public static string ShareBtnSoundRes = "Audio/按钮通用1015";
    
    public static string CoinSound = "Audio/Coin";
    public static string ChipOneRes = "Audio/ChipOne";
    public static string ChipMany = "Audio/ChipMany";
    public static string ChipAll = "Audio/ChipAll";
    public static string StoneSoundRes = "Audio/STONE0";
    public static string StartCountdown = "Audio/StartCountdown";
    public static string Left2Countdown = "Audio/Left2Countdown";
    public static string LastCountdown = "Audio/LastCountdown";
    /// <summary>
    /// The countdown clips from 9 down to 1 are named after their number, so CountSound5Res is
    /// "Audio/5".
    /// </summary>
    public static string CountSound9Res = "Audio/9";
    public static string CountSound8Res = "Audio/8";
    public static string CountSound7Res = "Audio/7";
    public static string CountSound6Res = "Audio/6";
    public static string CountSound5Res = "Audio/5";
    public static string CountSound4Res = "Audio/4";
    public static string CountSound3Res = "Audio/3";
    public static string CountSound2Res = "Audio/2";
    public static string CountSound1Res = "Audio/1";

    public static string CameraClickRes = "Audio/camera_click";

    /// <summary>
    /// Paths under "Prefabs/" name prefabs such as dialogs, tips and the share board.
    /// </summary>
    public static string TelWordPrefab = "Prefabs/TelWord";
    public static string DiscussItemPrefab = "Prefabs/DiscussWord";
    public static string OKPrefab = "Prefabs/OKPrefab";
    public static string OKCancelDialogPrefab = "Prefabs/OKCancelDialogPrefab";
    public static string TipPrefab = "Prefabs/TipPrefab";
    public static string RingPrefab = "Prefabs/RingPrefab";
    public static string TelHandNumPrefab = "Prefabs/TelHandnum";
    public static string ShareBoardPrefab = "Prefabs/ShareBoardPrefab";

	/// <summary>
	/// LatestTrianglePerfab and latestTrianglePrefab, declared further down, hold different paths,
	/// "resPrefab/latestTriangle" and "resPrefab/latestTrianglePrefab", so they are not
	/// interchangeable.
	/// </summary>
	public static string LatestTrianglePerfab = "resPrefab/latestTriangle";
    /// <summary>
    /// The fields J and S are used as they stand, with the same name as their asset.
    /// </summary>
    public static string J = "resPrefab/J";
    public static string S = "resPrefab/S";
    public static string pointColloderPrefab = "resPrefab/pointColloderPrefab";
    public static string wStonePrefab = "resPrefab/wStonePrefab";
    public static string bStonePrefab = "resPrefab/bStonePrefab";
    public static string pointPrefab = "resPrefab/pointPrefab";
    public static string bTrendPointPrefab = "resPrefab/bTrendPointPrefab";
    public static string wTrendPointPrefab = "resPrefab/wTrendPointPrefab";
    public static string H_CrossLinePrefab = "resPrefab/H_CrossLinePrefab";
    public static string V_CrossLinePrefab = "resPrefab/V_CrossLinePrefab";
    public static string latestTrianglePrefab = "resPrefab/latestTrianglePrefab";
    public static string LittleHandPrefab = "resPrefab/LittleHandPrefab";
    public static string LittleHandConfirmPrefab = "resPrefab/LittleHandConfirmPrefab";
    public static string banPrefab = "resPrefab/banPrefab";
    public static string starPrefab = "resPrefab/starPrefab";
    public static string vBoardLinePrefab = "resPrefab/vBoardLinePrefab";
    public static string hBoardLinePrefab = "resPrefab/hBoardLinePrefab";
    public static string coordinatePrefab = "resPrefab/coordinatePrefab";
    /// <summary>
    /// The asset name differs from the field name here: the path ends in "PieceCountLabel" without
    /// a "Prefab" suffix.
    /// </summary>
    public static string PieceCountLabelPrefab = "resPrefab/PieceCountLabel";
}
