using System;
using System.Globalization;
using System.Reflection;
using System.Xml;

/// <summary>
/// Server addresses, web roots and switches from the downloaded CommonInfo.xml
/// (LoginManager.responseDownloadCommonInfo). Each setting is an element under
/// Root/GameUrlConfig named like the field below, with the value in its value attribute, e.g.
/// &lt;PCChatServerIP value="127.0.0.1"/&gt;. Init changes only the fields whose elements it finds,
/// so the initializers act as fallbacks.
/// </summary>
public class GameUrlConfigManager
{
    /// <summary>
    /// PC chat server and transit server (NetworkManager); an empty IP or port 0 leaves
    /// NetworkManager on its own fallback.
    /// </summary>
    public string PCChatServerIP = string.Empty;
    public int PCChatServerPort;
    public string TransitServerIP = string.Empty;
    public int TransitServerPort;

    /// <summary>
    /// Web roots: CGI_QPRootUrl is the scheme://host[:port] that "/cgi-bin/..." paths follow.
    /// InfoUrl and H5ShareUrl are format strings.
    /// </summary>
    public string CGI_QPRootUrl = string.Empty;
    public string CGI_UserInfoUrl = string.Empty;
    public string InfoUrl = string.Empty;
    public string InfoUnreadUrl = string.Empty;
    public string GuessRankUrl = string.Empty;
    public string H5ShareUrl = string.Empty;
    public string H5ShareGameUrl = string.Empty;

    /// <summary>
    /// Switches, 1 = on.
    /// </summary>
    public int httpFlag;
    public int AutoUploadLog;
    public int ForceUpdateFlag;
    public int RegisterFalg;
    public int CallGMFlag;
    public int CallGM9luFlag;
    public int CallGM13luFlag;
    public int H5ShareFlag;
    public int H5ShareLiveFlag;
    public int H5ShareZhiBoFlag;
    public int H5ShareGuanQiFlag;
    public int H5ShareGameFlag;
    public int H5ShareGame9luFlag;
    public int H5ShareGame13luFlag;
    public bool PhotoRecognitionRedPointControl2;

    /// <summary>
    /// Red-packet pinning in the lobby and room chats; the defaults are those of ChatContentView.
    /// </summary>
    public long LobbyRedPacketThreshold = 10000000L;
    public int LobbyRedPacketTopFrozenTime = 15;
    public long RoomRedPacketThreshold = 10000000L;
    public int RoomRedPacketTopFrozenTime = 15;

    static GameUrlConfigManager instance = null;

    public static GameUrlConfigManager GetInstance()
    {
        if (instance == null)
        {
            instance = new GameUrlConfigManager();
        }
        return instance;
    }

    /// <summary>
    /// Throws if the file cannot be read or a value does not parse; the caller logs it.
    /// </summary>
    public void Init(string pathText)
    {
        XmlDocument document = new XmlDocument();
        document.XmlResolver = null;
        document.Load(pathText);

        XmlNodeList nodeList = document.SelectNodes("//Root/GameUrlConfig/*");
        foreach (XmlNode node in nodeList)
        {
            FieldInfo field = typeof(GameUrlConfigManager).GetField(node.Name, BindingFlags.Public | BindingFlags.Instance);
            if (field == null)
            {
                continue;
            }
            string value = ((XmlElement)node).GetAttribute("value");
            if (field.FieldType == typeof(bool))
            {
                field.SetValue(this, value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                field.SetValue(this, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
            }
        }
        Log.Info("GameUrlConfigManager PCChatServer: " + PCChatServerIP + ":" + PCChatServerPort
            + " TransitServer: " + TransitServerIP + ":" + TransitServerPort + " CGI_QPRootUrl: " + CGI_QPRootUrl);
    }
}
