/*
 * Turns incoming betting messages into typed events. Dispatch switches on the message type and
 * unpacks the bytes into the matching protobuf response with TransitNetEvents.upPack. For most
 * types it republishes the response on the shared static dispatcher under the same ID, so
 * listeners subscribe by message ID. Two types are handled here instead: a failed login-before-bet
 * and a client config notification. Message types not listed fall through and are ignored.
 */
using UnityEngine;
using System.Net.Sockets;
using strange.extensions.dispatcher.api;

using sellalia;

public  class BetNetEvents
{
    /// <summary>
    /// Static, so it is shared by all instances and is null until assigned from outside. Every case
    /// that republishes a response would throw NullReferenceException if a message arrived before
    /// it is set.
    /// </summary>
    public static strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher dispatcher;

    public BetNetEvents() { }

    public void Dispatch(MsgTypeID msgType, byte[] msgBytes)
    {
        switch (msgType)
        {
            case MsgTypeID.MTID_SC_LOGIN_BEFORE_BET:
                {
                    proto.MobileLoginBeforeBetResponse response;
                    TransitNetEvents.upPack(out response, msgBytes);

                    // A zero result does nothing further, and no event is dispatched for this
                    // message in either case.
                    if (response.result != 0) // 登录失败
                    {
                        Log.Error("Invalid ciphertext, LoginBeforeBet failed, MTID_SC_LOGIN_BEFORE_BET result:" + response.result);

                        // Order matters: a fresh login is requested first, then the transit
                        // connection is left with ExitTransitServer(true).
                        LoginManager.instance.RequestTXWQPlayerLoginByOpenQQ();

                        NetworkManager.Instance.ExitTransitServer(true);
                    }
                }break;

            case MsgTypeID.MTID_SC_MOBILE_BET:
                {
                    proto.BetResponse response;
                    TransitNetEvents.upPack(out response, msgBytes);

                    // Casting error_code to SC_MOBILE_BET_ErrorCode gives a readable name next to
                    // the raw number. A code missing from the enum prints as its number.
                    Log.Info(string.Format("BetResponse Error code: {0},{1} roomid:{2} uid:{3} ",((SC_MOBILE_BET_ErrorCode)(response.error_code)).ToString(), response.error_code,response.room_no,response.uid));                 
                    dispatcher.Dispatch(MsgTypeID.MTID_SC_MOBILE_BET, response);
                }break;

            case MsgTypeID.MTID_SC_MOBILE_BET_AWARD_EVERYDAY:
                {
                    proto.MobileBetAwardEveryDay response;
                    TransitNetEvents.upPack(out response, msgBytes);

                    dispatcher.Dispatch(MsgTypeID.MTID_SC_MOBILE_BET_AWARD_EVERYDAY, response);
                } break;
            case MsgTypeID.MTID_SC_BET_RESULT:
                {
                    proto.MyBetResultResponse response;
                    TransitNetEvents.upPack(out response, msgBytes);

                    dispatcher.Dispatch(MsgTypeID.MTID_SC_BET_RESULT, response);
                }break;
            case MsgTypeID.MTID_SC_BET_SUMMARY2:
                {
                    proto.BetSummary2Response response;
                    TransitNetEvents.upPack(out response, msgBytes);

                    dispatcher.Dispatch(MsgTypeID.MTID_SC_BET_SUMMARY2, response);                    
                }break;
            case MsgTypeID.MTID_SC_BET_STAGEDETAIL:
                {
                    proto.RoomBetStageDetailResponse response;
                    TransitNetEvents.upPack(out response, msgBytes);

                    dispatcher.Dispatch(MsgTypeID.MTID_SC_BET_STAGEDETAIL, response);

                }break;
            case MsgTypeID.MTID_SC_BET_RATIO:
                {
                    proto.BetRatioResponse response;
                    TransitNetEvents.upPack(out response, msgBytes);

                    dispatcher.Dispatch(MsgTypeID.MTID_SC_BET_RATIO, response);
                } break;
            case MsgTypeID.MTID_SC_MY_ROOM_BET_INFO:
                {
                    proto.MyRoomBetInfoResponse response;
                    TransitNetEvents.upPack(out response, msgBytes);

                    Log.Warning("MsgTypeID.MTID_SC_MY_ROOM_BET_INFO");
                   dispatcher.Dispatch(MsgTypeID.MTID_SC_MY_ROOM_BET_INFO, response);
                }break;
            case MsgTypeID.MTID_SC_BET_PERSONALINFO:
                {
                    proto.BetStagePersonalInfoResponse response;
                    TransitNetEvents.upPack(out response, msgBytes);

                    dispatcher.Dispatch(MsgTypeID.MTID_SC_BET_PERSONALINFO, response);
                } break;
			// Nothing is dispatched for this type; the notification only updates shared data.
			case MsgTypeID.MTID_SC_CLIENT_CONFIG_PARA_NOTIFICATION:
				{
                    proto.ClientConfigParaNotification response;
                    TransitNetEvents.upPack(out response, msgBytes);
                    int i;
                    // Every entry is checked. If several have para_type 43, each one overwrites
                    // ServerMoneys and the last one wins. If none match, the previous value stays.
                    for (i = 0; i < response.configpara_array.Count; i++)
                    {

                        if (response.configpara_array[i].para_type == 43)
                        {
                            // Replaces GuessData.ServerMoneys with this entry's para_betfee_array,
                            // so readers of the GuessData singleton see the new fee values.
                            SingletonBase<GuessData>.instance.ServerMoneys = response.configpara_array[i].para_betfee_array;
                            RalmevelLog.ShowLog("111Enter");

                        }
                    }
                } break;
        }
    }
}
