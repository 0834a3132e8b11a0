/*
 * Asks the server to sync game status, sending the room's check-sync value with a
 * TCMD_REQUEST_SYNGAMESTATUS whose sync type comes from evt.data.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using sellalia;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;

public class SynGameStatusCommand : EventCommand
{
    public override void Execute()
    {
        Log.Info("SynGameStatusCommand Execute()");
        // No payload means Consts.ONE; a non-null payload that is not a boxed int makes the
        // unboxing cast throw InvalidCastException.
        int type = evt.data == null ? Consts.ONE : (int)evt.data;
        Log.Info("SynGameStatusCommand Execute type:" + type);
        ReqMsgTV req = new ReqMsgTV();
        req.iType = (int)ProtocolDefine.TCMD_REQUEST_SYNGAMESTATUS;
        TCMD_REQUEST_SYNGAMESTATUS syngame = (TCMD_REQUEST_SYNGAMESTATUS)req.stValue.select(req.iType);
        syngame.iSynType = type;

        TSDKSend.SendGameMessage(req, RoomManage.getRoomInstance().GetCheckSyn());
    }
}
