/*
 * Connects StudyRoomView to the strange context dispatcher: view events become request commands,
 * and the progress response command is passed back to the view. The same set of listeners is added
 * on register and removed on remove.
 */
using strange.extensions.mediation.impl;

public class StudyMediator : EventMediator
{
    [Inject]
    public StudyRoomView view { get; set; }

    public override void OnRegister()
    {
        UpdateListeners(true);
    }

    public override void OnRemove()
    {
        UpdateListeners(false);
    }

    private void UpdateListeners(bool value)
    {
        // true adds and false removes each listener, keeping OnRegister and OnRemove symmetric.
        view.dispatcher.UpdateListener(value, StudyViewEvent.GetStudyProgressViewEvent, OnGetStudyProgressViewEvent);
        view.dispatcher.UpdateListener(value, StudyViewEvent.PushStudyProgressViewEvent, OnPushStudyProgressViewEvent);

        dispatcher.UpdateListener(value, StudyCommandEvent.GetStudyProgressRspCmd, OnGetStudyProgressRspCmd);
    }
    /// <summary>
    /// 获取上课进度
    /// </summary>
    private void OnGetStudyProgressViewEvent()
    {
        dispatcher.Dispatch(StudyCommandEvent.GetStudyProgressReqCmd);
    }
    /// <summary>
    /// 请求上传上课进度
    /// </summary>
    /// <param name="evt"></param>
    private void OnPushStudyProgressViewEvent(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        // The event is forwarded whole, so the command receives the PushStudyProgressReq built by
        // the view.
        dispatcher.Dispatch(StudyCommandEvent.PushStudyProgressReqCmd, evt);
    }
    /// <summary>
    /// 上课进度返回
    /// </summary>
    /// <param name="evt"></param>
    private void OnGetStudyProgressRspCmd(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
    {
        view.OnGetStudyProgressRspCmdEvent(evt);
    }
}
