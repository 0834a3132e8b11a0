/// <summary>
/// Lazily created singleton that keeps the login request data (uin, login type, save path) in a
/// PlayerLoginData, plus VIP, game-center, key and version values as plain get/set pairs.
/// PlayerDataMgr.AddPlayer reads the uin here to tell the local player from the opponent, so
/// SetLoginDataUin must be called before players enter. Reset clears only the six extra fields; the
/// PlayerLoginData values survive it.
/// </summary>
public class PlayerLoginDataMgr
{
    private PlayerLoginDataMgr()
    {
        // Creating the login data here keeps m_loginData from being null in any getter.
        m_loginData = new PlayerLoginData();
    }
    public static PlayerLoginDataMgr GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new PlayerLoginDataMgr();
        }
        return m_instance;
    }
    //清空m_nQQVip，m_webskey等变量
    public void Reset()
    {
        // Before the first Reset, m_webskey and m_version are null; afterwards they are empty
        // strings.
        m_nQQVip = 0;
        m_nQQVipLevel = 0;
        m_nWXGameCenter = 0;
        m_nQQGameCenter = 0;
        m_webskey = "";
        m_version = "";
    }

    public void SetLoginDataUin(uint loginUin)
    {
        m_loginData.loginUin = loginUin;
        Log.Info("PlayerLoginDataMgr::SetLoginDataUin:" + m_loginData.loginUin);
    }

    public uint GetLoginDataUin()
    {
        return m_loginData.loginUin;
    }



    public void SetFileSavedFile(string path)
    {
        m_loginData.fileSavedFile = path;
        Log.Info("PlayerLoginDataMgr::SetFileSavedFile:" + m_loginData.fileSavedFile);
    }

    public string GetFileSavePath()
    {
        // Returns null until SetFileSavedFile has been called.
        return m_loginData.fileSavedFile;
    }
    public void SetLoginType(LoginType loginType)
    {
        m_loginData.loginType = loginType;
    }
    public LoginType GetLoginType()
    {
        return m_loginData.loginType;
    }

    public void SetQQVip(int nQQVip)
    {
        m_nQQVip = nQQVip;
    }
    public int GetQQVip()
    {
        return m_nQQVip;
    }

    public void SetQQVipLevel(int nQQVipLevel)
    {
        m_nQQVipLevel = nQQVipLevel;
    }
    public int GetQQVipLevel()
    {
        return m_nQQVipLevel;
    }

    /// <summary>
    /// 设置微信游戏中心
    /// </summary>
    public void SetWXGameCenter(int nGameCenter)
    {
        m_nWXGameCenter = nGameCenter;
    }
    /// <summary>
    /// 获取微信游戏中心
    /// </summary>
    public int GetWXGameCenter()
    {
        return m_nWXGameCenter;
    }

    /// <summary>
    /// 设置QQ游戏中心
    /// </summary>
    public void SetQQGameCenter(int nGameCenter)
    {
        m_nQQGameCenter = nGameCenter;
    }
    /// <summary>
    /// 获取QQ游戏中心
    /// </summary>
    public int GetQQGameCenter()
    {
        return m_nQQGameCenter;
    }

    public void SetWebsKey(string webskey)
    {
        m_webskey = webskey;
    }
    public string GetWebsKey()
    {
        return m_webskey;
    }

    public void SetVersion(string version)
    {
        m_version = version;
    }
    public string GetVersion()
    {
        return m_version;
    }

    private PlayerLoginData m_loginData;

    private static PlayerLoginDataMgr m_instance;
    private int m_nQQVip;//对于本局游戏来说无需再区分q版还是黄钻
    private int m_nQQVipLevel;
    private int m_nWXGameCenter;
    private int m_nQQGameCenter;
    private string m_webskey;
    private string m_version;//从服务器获取的各后台组件版本号
}
