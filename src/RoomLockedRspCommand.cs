/*
 * Routes the room-locked reply to the game module when the room scene is current, and to the
 * global module otherwise.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using RenviNor;

public class RoomLockedRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgRoomLockedInfo msgPoint = (T2UMsgRoomLockedInfo)evt.data;
        // Exact string match on the scene name, so any other name takes the global route.
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RoomScene")
        {
            dispatcher.Dispatch(GameCommandEvent.RoomLockedRsp, msgPoint);
        }
        else
        {
            dispatcher.Dispatch(GlobalCommandEvent.RoomLockedRsp, msgPoint);
        }
    }
}
