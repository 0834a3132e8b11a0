/*
 * Builds protobuf requests for the betting features and sends each one through sendLogicalPackage
 * from the TransitCommands base, tagged with its own message type ID. Every request carries the
 * player uid from getUid, and most add the current room from getRoomId. The caller supplies the
 * stage and the other numbers. Nothing is returned; replies come back as separate messages, which
 * BetNetEvents.Dispatch unpacks by type.
 */
using UnityEngine;
using sellalia;
using DotNetClient;

public class BetCommands : TransitCommands
{
    public BetCommands(NetConnection con) :base(con)
    {
    }

	/// <summary>
	/// Combines session context (uid, name, client type, room, game) with the caller's bet target,
	/// amount and stage. It attaches getCiphertext's value, logs every field and sends. No range
	/// checks are made on amount or stage.
	/// </summary>
	public void MakeBet(long bet_uid, int amount, int stage)
	{
		proto.MobileBetRequest info = new proto.MobileBetRequest();
        info.uid = getUid();
        info.bettor_name = getLocalName();
        info.client_type = getClientType();
        info.room_no = getRoomId();
        info.game_no = getGameNo();

		info.bet_uid = bet_uid;
		info.amount = amount;
		info.stage = stage;

        info.ciphertext = getCiphertext();

        Log.Info("MakeBet uid:" + info.uid + ", bettor_name:"+info.bettor_name+", client_type:"+info.client_type+", room_no:"+info.room_no+", game_no:"+info.game_no+", bet_uid:"+info.bet_uid+", amount:"+info.amount+", stage:"+info.stage);

        sendLogicalPackage(MsgTypeID.MTID_CS_MOBILE_BET, info);
	}

    public void GetServerMoney()
    {
        // Only the uid is sent: no room or stage goes with the fee config request.
        proto.GetBetFeeConfigRequest info = new proto.GetBetFeeConfigRequest();
        info.uid = getUid();
        sendLogicalPackage(MsgTypeID.MIID_CS_MOBILE_BET_FEE_CONFIG, info);
        RalmevelLog.ShowLog("GetServerMoney");
    }

    public void requestBetPersonalInfo(int stage)
    {
        // This request type is also used by requestBetSummary2 and requestBetRatio with the same
        // three fields, so only the message type ID tells the server which answer to send.
        proto.GetBetInfoRequest info = new proto.GetBetInfoRequest();
        info.uid = getUid();
        info.room_no = getRoomId();
        info.stage = stage;

        sendLogicalPackage(MsgTypeID.MTID_CS_BET_PERSONALINFO, info);
    }

    //实时请求竞猜统计信息
    public void requestBetSummary2(int stage)
    {
        proto.GetBetInfoRequest info = new proto.GetBetInfoRequest();
        info.uid = getUid();
        info.room_no = getRoomId();
        info.stage = stage;

        Log.Info("roomid ="+ info.room_no+"stage="+info.stage);

        sendLogicalPackage(MsgTypeID.MTID_CS_BET_SUMMARY2, info);
    }

    //请求竞猜统计明细信息
    public void requestBetStageDetail(int stage, int start_pos, int request_count)
    {
        // start_pos and request_count page through the detail list and go out unchecked.
        proto.GetBetStageDetailInfoRequest info = new proto.GetBetStageDetailInfoRequest();
        info.uid = getUid();
        info.room_no = getRoomId();
        info.stage = stage;
        info.start_pos = start_pos;
        info.request_count = request_count;

        sendLogicalPackage(MsgTypeID.MTID_CS_BET_STAGEDETAIL, info);
    }

    //获得赔率信息
    public void requestBetRatio(int stage)
    {
        proto.GetBetInfoRequest info = new proto.GetBetInfoRequest();
        info.uid = getUid();
        info.room_no = getRoomId();
        info.stage = stage;

        sendLogicalPackage(MsgTypeID.MTID_CS_BET_RATIO, info);
    }

    public void requestMyRoomBetInfo()
    {
        // Unlike the other room queries, this one sends no room number, only the uid.
        proto.MyRoomBetInfoRequest info = new proto.MyRoomBetInfoRequest();
        info.uid = getUid();        
        sendLogicalPackage(MsgTypeID.MTID_CS_MY_ROOM_BET_INFO, info);
    }

}
