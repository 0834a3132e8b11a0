/*
 * Loads match-scene settings from an XML file into a shared singleton, keeping them both as a list
 * and as an id-keyed dictionary of copies. Init must run before the dictionary lookup returns
 * anything: it clears the list, parses each scene element, adds it through the duplicate check,
 * then rebuilds the dictionary from the list.
 */
using System.Collections.Generic;
using System.Xml;
public class SceneInfo
{
    public int sceneId;
    public string sceneName;
    public int ticketPrice;
    public int totalTime;
    public int countdownTime;
    public int countdownCount;
    public int allowdrawCount;
    public int allowretractCount;

    public int usefuHandNum;
    public int onlineNum;
}

//全局对战列表的
public class SceneManage
{
    static SceneManage instance;

    /// <summary>
    /// 对战场次的List
    /// </summary>
    public List<SceneInfo> m_SceneList = new List<SceneInfo>();
    public Dictionary<int, SceneInfo> itemDi = new Dictionary<int, SceneInfo>();
    /// <summary>
    /// Lazily creates the single instance with no locking, so concurrent first calls could each
    /// create one.
    /// </summary>
    public static SceneManage GetInstance()
    {
        if (instance == null)
        {
            instance = new SceneManage();
        }
        return instance;
    }

    public void Init(string pathText)
    {
        // Only the list is cleared here; the dictionary is cleared later by ItemIDfor.
        ClearScene();
        XmlDocument xmldoc = new XmlDocument();
        xmldoc.Load(pathText);

        XmlNodeList sList = xmldoc.SelectNodes("//Root/scenelist/scene");
        if (sList.Count > 0)
        {
            foreach (XmlElement sEle in sList)
            {
                SceneInfo info = new SceneInfo();
                // int.Parse throws if an attribute is missing or not numeric, aborting the load
                // with the list partly filled.
                info.sceneId = int.Parse(sEle.GetAttribute("sceneID"));
                info.sceneName = sEle.GetAttribute("sceneName");
                info.ticketPrice = int.Parse(sEle.GetAttribute("ticketPrice"));
                info.totalTime = int.Parse(sEle.GetAttribute("totalTime"));
                info.countdownTime = int.Parse(sEle.GetAttribute("countdownTime"));
                info.countdownCount = int.Parse(sEle.GetAttribute("countdownCount"));
                info.allowdrawCount = int.Parse(sEle.GetAttribute("allowdrawCount"));
                info.allowretractCount = int.Parse(sEle.GetAttribute("allowretractCount"));
                // onlineNum has no attribute here and stays 0.
                info.usefuHandNum = int.Parse(sEle.GetAttribute("usefuHandNum"));
                AddScene(info);
            }
        }
        ItemIDfor();
    }

    public void ClearScene()
    {
        m_SceneList.Clear();
    }

    public void AddScene(SceneInfo sceneinfo)
    {
        SceneInfo info = FindSceneInfoById(sceneinfo.sceneId);
        // A miss returns a blank object with id 0, so the scene is added. A repeated positive id
        // keeps the first entry. An id of 0 or less is appended every time.
        if (info.sceneId <= 0)
        {
            m_SceneList.Add(sceneinfo);
        }
    }

    /// <summary>
    /// Scans the whole list, and the last match wins. It never returns null; a miss gives a new
    /// empty SceneInfo.
    /// </summary>
    public SceneInfo FindSceneInfoById(int nSceneId)
    {
        SceneInfo def = new SceneInfo();
        foreach (SceneInfo sceneinfo in m_SceneList)
        {
            if (sceneinfo.sceneId == nSceneId)
            {
                def = sceneinfo;
            }
        }
        return def;
    }
    public void ItemIDfor()
    {
        itemDi.Clear();
        for (int i = 0; i < m_SceneList.Count; i++)
        {
            // Each entry is a separate copy, so later edits to list items, such as onlineNum, do
            // not reach the dictionary until this runs again.
            var ss = new SceneInfo();
            ss.sceneId = m_SceneList[i].sceneId;
            ss.sceneName = m_SceneList[i].sceneName;
            ss.ticketPrice = m_SceneList[i].ticketPrice;
            ss.totalTime = m_SceneList[i].totalTime;
            ss.countdownTime = m_SceneList[i].countdownTime;
            ss.countdownCount = m_SceneList[i].countdownCount;
            ss.allowdrawCount = m_SceneList[i].allowdrawCount;
            ss.allowretractCount = m_SceneList[i].allowretractCount;
            ss.usefuHandNum = m_SceneList[i].usefuHandNum;
            ss.onlineNum = m_SceneList[i].onlineNum;

            itemDi.Add(ss.sceneId, ss);
        }
    }

    /// <summary>
    /// The argument is a scene id, not a list position. For example, totalTime 20, countdownTime 30
    /// and countdownCount 3 give "[b]20分钟/30秒/3次[b]". An unknown id returns null.
    /// </summary>
    public string GetItemInfoID(int index)
    {
        SceneInfo info = null;
        itemDi.TryGetValue(index, out info);
        if (info != null)
        {
            return "[b]" + info.totalTime + "分钟/" + info.countdownTime + "秒/" + info.countdownCount + "次[b]";
        }
        return null;
    }

    /// <summary>
    /// The labels are fixed in code and do not use the loaded list. Any other id returns an empty
    /// string.
    /// </summary>
    public string GetSenenName(int SceneId)
    {
        if (SceneId == 1369)
        {
            return "上一次 十九路快棋";
        }
        else if (SceneId == 5369)
        {
            return "上一次 十九路慢棋";
        }
        else if (SceneId == 3369)
        {
            return "上一次 十三路快棋";
        }
        else if (SceneId == 6369)
        {
            return "上一次 十三路慢棋";
        }
        else if (SceneId == 4369)
        {
            return "上一次 九路快棋";
        }
        else if (SceneId == 7369)
        {
            return "上一次 九路慢棋";
        }
        else if (SceneId == 2369)
        {
            return "上一次 段位快棋";
        }

        return string.Empty;
    }
}
