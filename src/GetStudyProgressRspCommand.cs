/*
 * Copies the fields of the MsgCGIGetStudyProgress carried by the event into a new
 * GetStudyProgressRsp and re-dispatches it as StudyCommandEvent.GetStudyProgressRspCmd.
 */
using strange.extensions.command.impl;
using RenviNor;

public class GetStudyProgressRspCommand : EventCommand 
{
    public override void Execute()
    {
        //得到返回的数据
        MsgCGIGetStudyProgress msg = (MsgCGIGetStudyProgress)evt.data ;
        GetStudyProgressRsp progress = new GetStudyProgressRsp();
        progress.ret = msg.ret;
        progress.msg = msg.msg;
        progress.studynode = msg.studynode;
        progress.studysection = msg.studysection;
        progress.studystep = msg.studystep;
        // Listeners get the new object built here, not the raw message.
        dispatcher.Dispatch(StudyCommandEvent.GetStudyProgressRspCmd,progress);
    }
}
