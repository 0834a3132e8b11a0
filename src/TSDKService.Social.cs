using System.Collections.Generic;
using System.IO;
using RenviNor;

/// <summary>
/// The guide progress answer clears the player's guide flag; the friend switch's answer goes on as
/// the FriendOperateSwitchRsp that the settings panel reads. The friends' answers: the relation
/// chain (the SDK's protobuf answer, a frame of 2-byte big-endian length and
/// FetchRelationChainResponse in the common answer's data) goes to the friend list's data.
/// </summary>
public partial class TSDKService
{
    static partial void OnSocialAnswer(int id, object value, ref bool handled)
    {
        if (id == (int)TSDKMessageEvnet.OnTSDKFriendOperateSwitch)
        {
            // The friend switch's answer, as the settings panel reads it.
            T2UMsgFriendOperateSwitch answer = (T2UMsgFriendOperateSwitch)value;
            dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKFriendOperateSwitch, new FriendOperateSwitchRsp(answer.iResultID, answer.dwBeAddedONOFF));
            handled = true;
            return;
        }
        if (id == (int)TSDKToUnity.RspCGI && ((T2UMsgCGIRsp)value).nCmd == (int)UnityToTSDK.PushGuideLearnProgress)
        {
            // The guide is done: the player's self info no longer asks for it.
            T2UMsgCGIRsp guide = (T2UMsgCGIRsp)value;
            Dictionary<string, object> json = MiniJSON.Json.Deserialize(System.Text.Encoding.UTF8.GetString(guide.bData, 0, guide.nDataLen)) as Dictionary<string, object>;
            if (CGIMaker.GetJsonInt(json, "result") == 0)
            {
                PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGuide = (byte)CGIMaker.GetJsonInt(json, "newbie");
            }
            handled = true;
        }
        if (id != (int)TSDKMessageEvnet.OnTSDKFetchRelationChain)
        {
            return;
        }
        TSDK_RSP_COMMON_DATA rsp = (TSDK_RSP_COMMON_DATA)value;
        WelteRex.FetchRelationChainResponse chain;
        using (MemoryStream body = new MemoryStream(rsp.bData, 2, rsp.bDataLen - 2))
        {
            chain = ProtoBuf.Serializer.Deserialize<WelteRex.FetchRelationChainResponse>(body);
        }
        SingletonBase<FriendData>.instance.friendNum = chain.friend_num ?? 0;
        SingletonBase<FriendData>.instance.AddInfos(chain.relation_chain);
    }
}
