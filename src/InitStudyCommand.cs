/*
 * Study-room start-up only triggers a request for the saved study progress.
 */
using strange.extensions.command.impl;


/// <summary>
/// 研究室初始化
/// </summary>
public class InitStudyCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(StudyCommandEvent.GetStudyProgressReqCmd);
    }
}
