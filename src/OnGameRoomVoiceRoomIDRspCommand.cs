/*
 * Re-dispatches the voice room ID response as OnGameRoomVoiceRoomIDRsp, passing the whole event
 * object as its data.
 */
using UnityEngine;
using System.Security.Cryptography;
using sellalia;
using strange.extensions.command.api;
using strange.extensions.command.impl;

public class OnGameRoomVoiceRoomIDRspCommand : EventCommand
{

    public OnGameRoomVoiceRoomIDRspCommand()
	{
	}

    public override void Execute()
	{
		dispatcher.Dispatch(GameCommandEvent.OnGameRoomVoiceRoomIDRsp,evt);
	}
}
