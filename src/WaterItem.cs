/*
 * Fills one row of the claim list. `ShowInfo` stores the record, caches the child widgets if
 * `Start` has not yet run, and sets name, time, amount, avatar and a badge sprite. Clicking the
 * avatar opens the profile of the user in the stored record. `GetAttestationSP` maps a status and
 * an AI flag to the badge sprite name.
 */
using UnityEngine;
using sellalia;
using proto;

public class WaterItem : MonoBehaviour
{
    private RedPacketWaterBill info;
    private UILabel name;
    private UILabel money;
    private UILabel time;
    private UISprite renzheng;
    private GameObject funny;
    private UITexture icon;
    void Start()
    {
        // All child paths are relative to the row's "bg" node.
        name = transform.Find("bg/name").GetComponent<UILabel>();
        time = transform.Find("bg/time").GetComponent<UILabel>();
        money = transform.Find("bg/money").GetComponent<UILabel>();
        renzheng = transform.Find("bg/renzheng").GetComponent<UISprite>();
        funny = transform.Find("bg/funny").gameObject;
        icon = transform.Find("bg/icon").GetComponent<UITexture>();
        UIEventListener.Get(icon.gameObject).onClick = ClickIcon;
    }

    void ClickIcon(GameObject go)
    {

        SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(info.user_info.uid.ToString(), dstEnum.uid);
    }

    public void ShowInfo(RedPacketWaterBill water)
    {

        info = water;
        // Rows can be filled before Unity has called `Start`, so `Start` is called here whenever
        // the cached labels are still missing.
        if (time == null)
        {
            Start();
        }
        time.text = RedpacketData.instance.ChangeTime((long)info.birth_time);
        money.text = info.snmoney + "狐币";
        name.text = info.username;
        string headUrl = SingletonBase<UserInfoData>.instance.GetHeadUrl((int)info.user_info.system_avatar_id,info.user_info.uid,info.user_info.custom_avatar_md5);
        RalmevelLog.ShowLog("water url="+headUrl+"time="+info.birth_time+"money="+info.snmoney+"name="+info.username);
        AsyncImageDownload.CreateSingleton().SetAsyncImage(headUrl, icon);
        // A null or negative occupation gets the `AS_NOR` sprite (empty). Otherwise the value is
        // cast to a status, and the AI flag comes from whether the uid appears in the AI list.
        if(info.user_info.occupation==null||info.user_info.occupation<0)
        {
            renzheng.spriteName = GetAttestationSP(AttestationStatus.AS_NOR);
        }
        else
        {            
            bool isAI = ShowTypeManager.GetInstance().aiPlayerUids.Contains(info.user_info.uid.ToString());        
            renzheng.spriteName = GetAttestationSP((AttestationStatus)info.user_info.occupation, isAI);
        }
    }


    public static string GetAttestationSP(AttestationStatus status,bool isAi=false)
    {
        // Returns empty for `AS_NOR` and for any status not listed. For example, `AS_CHA` gives
        // "biao1", or "ai1" when `isAi` is true.
        string sp = string.Empty;
        if (status == AttestationStatus.AS_NOR)
        {
            sp = string.Empty;
        }
        else if (status == AttestationStatus.AS_OCC)
        {
            sp = isAi?"ai12":"biao2";
        }
        else if (status == AttestationStatus.AS_CHA)
        {
            sp = isAi?"ai1":"biao1";

        }
        else if (status == AttestationStatus.AS_AMA)
        {
            sp =isAi? "ai3":"biao3";
        }
        else if (status == AttestationStatus.AS_CHA_NATIONAL)
        {
            sp = isAi?"ai1":"biao4";
        }
        else if (status == AttestationStatus.AS_CHA_AMATEUR)
        {
            sp = isAi?"ai2":"biao5";
        }

        return sp;
    }

}
