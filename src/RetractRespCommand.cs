/*
 * Reacts to a takeback reply only by dispatching a board refresh; evt.data is not read.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;
using sellalia;

public class RetractRespCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(MsgTypeID.MTID_CS_REFRESH_BOARD);
    }
}
