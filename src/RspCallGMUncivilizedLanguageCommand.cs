/*
 * Relays the incoming payload unchanged as CallGMUncivilizedLanguageRsp, leaving its meaning to
 * whoever listens.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;

public class RspCallGMUncivilizedLanguageCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.CallGMUncivilizedLanguageRsp, evt.data);
    }
}
