/*
 * Refreshes the SceneNumMode singleton from an online-number reply and then notifies hall
 * listeners. The game ID and scene count are replaced and the node list is cleared and refilled.
 * While the dan-remould scene is current, it also receives an extra event.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class GameOnlineNumRspCommand : EventCommand
{
    public override void Execute()
    {

        RenviNor.T2UMsgGameOnlineNum rsp = (RenviNor.T2UMsgGameOnlineNum)evt.data;
        SceneNumMode sceneNumMode = SceneNumMode.GetInstance();
        sceneNumMode.NGameID = rsp.nGameID;
        sceneNumMode.NSceneNum = rsp.nSceneNum;
        sceneNumMode.Clear();
        // The loop relies on nSceneNum; pSceneNodes must hold at least that many entries, or
        // indexing throws.
        for (int i = 0; i < sceneNumMode.NSceneNum; i++ )
        {
            sceneNumMode.Add(rsp.pSceneNodes[i]);
        }
        dispatcher.Dispatch(HallCommandEvent.GameOnlineNumRsp);

        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/DanRemouldScene")
        {
            dispatcher.Dispatch(DanRemouldCommandEvent.GameOnlineNumberRsp);//段位赛改版
        }
    }
}
