/// <summary>
/// UI names must equal both the prefab file name under UIPrefabs/ and the UIName a panel returns,
/// or UIManager.load rejects the panel.
/// </summary>
public class UIType
{
    public const string GuessPanel = "GuessPanel";
    public const string SharePanel = "SharePanel";

    public const string MyGuessView = "MyGuessView";

    /// <summary>
    /// 个人资料
    /// </summary>
    public const string UserInfo = "UserInfo";

    /// <summary>
    /// 商城
    /// </summary>
    public const string ShopScene = "ShopScene";

    /// <summary>
    /// 会员特权
    /// </summary>
    public const string MemberPrivilegeScene = "MemberPrivilegeScene";

    /// <summary>
    /// 选棋面板
    /// </summary>
    public const string UpDownShow = "UpDownShow";

    /// <summary>
    /// 系统设置
    /// </summary>
    public const string SystemSeting = "SystemSeting";

    /// <summary>
    ///  通用帮助页面
    /// </summary>
    public const string HelpPanel = "HelpPanel";

    /// <summary>
    ///  意见反馈
    /// </summary>
    public const string FeedBackPanel = "FeedBackPanel";

    /// <summary>
    /// 关于界面
    /// </summary>
    public const string AboutPanel = "AboutPanel";

    /// <summary>
    /// 段位超市
    /// </summary>
    public const string SelectGrade = "SelectGrade";

    /// <summary>
    /// 绝艺任务
    /// </summary>
    public const string JueyiRenwuPanel = "JueyiRenwuPanel";

    /// <summary>
    /// 攻略界面
    /// </summary>
    public const string ExplainTipPanel = "ExplainTipPanel";

    /// <summary>
    /// 红包界面
    /// </summary>
    public const string RedpacketPanel = "RedpacketPanel";

    public const string ChatPanel = "ChatPanel";

}
