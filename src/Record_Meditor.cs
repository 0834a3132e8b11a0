/*
 * Connects the record scene's Record_GameView with the context's command system. View events for
 * judging the position and for sharing are re-dispatched on the context dispatcher as commands.
 * Command responses for judging, avatar URLs and computer-player info are passed back to the
 * matching view methods.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
public class Record_Meditor : EventMediator
{

    [Inject]
    public Record_GameView view { get; set; }

    public override void OnRegister()
    {
        UpdateListeners(true);
    }

    public override void OnRemove()
    {
        UpdateListeners(false);
    }

    /// <summary>
    /// OnRegister adds and OnRemove removes the same five listeners through this one method, so any
    /// listener added here is also released when the mediator is removed.
    /// </summary>
    private void UpdateListeners(bool value)
    {
        view.dispatcher.UpdateListener(value, RecordViewEvent.JudgeSituation, OnJudgeSituation);
        view.dispatcher.UpdateListener(value, RecordViewEvent.SNSShare, OnSNSShare);
        base.dispatcher.UpdateListener(value, RecordCommandEvent.JudgeSituationRsp, OnJudgeSituationRsp);
        base.dispatcher.UpdateListener(value, RecordCommandEvent.GetChessHeaderUrlRspCmd, OnGetChessHeaderUrlRspCmd);
        base.dispatcher.UpdateListener(value, RecordCommandEvent.FetchPCChessPlayerInfoRspCmd, OnFetchPCChessPlayerInfoRspCmd);
    }

    private void OnJudgeSituation(IEvent evt)
    {
        dispatcher.Dispatch(RecordCommandEvent.JudgeSituation, evt.data);
    }

    private void OnSNSShare(IEvent evt) {
        this.dispatcher.Dispatch(RecordCommandEvent.SNSShareCmd, evt.data);
    }

    private void OnJudgeSituationRsp(IEvent evt)
    {
        view.OnJudgeSituationRsp(evt);
    }

    //获取玩家头像的返回处理
    private void OnGetChessHeaderUrlRspCmd(IEvent evt) 
    {
        view.OnOnGetChessHeaderUrlEvent(evt);
    }

    //获取对方信息(昵称，性别，等级)
    private void OnFetchPCChessPlayerInfoRspCmd(IEvent evt) {
        view.OnGetPCPlayerInfo(evt);
    }
}
