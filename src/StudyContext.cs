/*
 * Wires the study scene under StrangeIoC. StudyRoomView is mediated by StudyMediator, and the
 * context start event runs InitStudyCommand. Each study request event and each TSDK reply event,
 * including the punish event, maps to its own command.
 */
using strange.extensions.mediation.impl;
using strange.extensions.context.impl;
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;
public class StudyContext:MVCSContext
{
    public StudyContext(MonoBehaviour view) : base(view)
    {
    }



    public StudyContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
    {
    }

    protected override void mapBindings()
    {
        
        mediationBinder.Bind<StudyRoomView>().To<StudyMediator>();

        // Once() drops this binding after its first firing, so a repeated START does not rerun
        // initialization.
        commandBinder.Bind(ContextEvent.START).To<InitStudyCommand>().Once();
        commandBinder.Bind(StudyCommandEvent.GetStudyProgressReqCmd).To<GetStudyProgressReqCommand>();
        commandBinder.Bind(StudyCommandEvent.PushStudyProgressReqCmd).To<PushStudyProgressReqCommand>();

        //回包
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKIGetStudyProgress).To<GetStudyProgressRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKIPushStudyProgress).To<PushStudyProgressRspCommand>();

        commandBinder.Bind(TSDKMessageEvnet.OnTSDKPunish).To<OnTSDKPunishRspCommand>();


    }
}
