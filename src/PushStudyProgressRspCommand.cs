/*
 * Reacts to the push-progress response by calling BaseBox.Destroy to close the current box.
 */
using strange.extensions.command.impl;
using RenviNor;


public class PushStudyProgressRspCommand : EventCommand 
{
    public override void Execute()
    {
        MsgCGIPushStudyProgress msg = (MsgCGIPushStudyProgress)evt.data;

        BaseBox.Destroy();
    }
}
