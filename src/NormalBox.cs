/// <summary>
/// 正常提示框
/// </summary>
public class NormalBox : BaseBox
{
    public BaseBox.EnumBoxType m_boxType;
    public string m_strTile;
    public string m_strContent;

    /// <summary>
    /// Every argument is optional: with none given the box has no callback, the OKCancel type and
    /// an empty title and content, and the callback is handed to BaseBox.
    /// </summary>
    public NormalBox(BaseBox.onBoxResultDele oncallback = null, BaseBox.EnumBoxType boxtype = BaseBox.EnumBoxType.OKCancel, string title = "",
       string content = "")
        : base(oncallback)
    {
        m_boxType = boxtype;
        m_strTile = title;
        m_strContent = content;
    }
}
