/// <summary>
/// A player's profile as the game's web service and the sign-in tell it: identity, dan, score,
/// records, the dan-change conditions and, for the local player, the sign-in tokens.
/// </summary>
public class User
{
    public uint uid;
    public uint gameuin;
    public string userName = string.Empty;
    public string surename = string.Empty;
    public string englishname = string.Empty;
    public int level;
    public int li;
    public byte gender;
    public int country;
    public long foxMoney;
    public int totalwin;
    public int totallost;
    public int totalequal;
    public int occupation;
    public int mark;
    public int suregrade;
    public int clientType;
    public int mobileApolloClienttype;
    public int accounttype;
    public int vipFlag;
    public int faceid;
    public string platalbumUrl = string.Empty;
    public int registertime;

    /// <summary>
    /// The recent dan games, '+' for a win and '-' for a loss, and the counts taken from them.
    /// </summary>
    public string recent = string.Empty;
    public int recentwin;
    public int recentlose;
    /// <summary>
    /// Games still needed to go up two dans, up one, down one and down two.
    /// </summary>
    public int[] nCondition = new int[4];
    public int condition1;
    public int condition2;
    public int condition3;
    public int condition4;

    public int friendtype;
    public string friendtypeIcon = string.Empty;
    public string friendtypestr = string.Empty;
    public int fansnum;
    public int selected;
    public int guide;
    public string renzhenSpriteName = string.Empty;

    public string fileSavedFile = string.Empty;
    public string ApolloOpenId = string.Empty;
    public string ApolloOpenKey = string.Empty;
    public int ApolloAccountType;
    public int ApolloClientType;
    public string ApolloPf = string.Empty;
    public string ApolloPfKey = string.Empty;
    public string ApolloPayToken = string.Empty;
    public string ApolloAccessToken = string.Empty;

    public int TSDKnQQVip;
    public int TSDKnQQVipLevel;
    public string TSDKszWebsKey = string.Empty;
    public string TSDKszVersion = string.Empty;
    public byte TSDKGender;
    public string TSDKNickName = string.Empty;
    public string TSDKHeaderUrl = string.Empty;

    /// <summary>
    /// The PC-server sign-in ticket that the register check returns.
    /// </summary>
    public byte[] PCLoginCiphertext;

    /// <summary>
    /// A player is registered once the register check has given a name.
    /// </summary>
    public bool IsRegistered
    {
        get { return !string.IsNullOrEmpty(userName); }
    }
}
