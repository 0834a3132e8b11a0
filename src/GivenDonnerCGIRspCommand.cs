using strange.extensions.command.impl;

/// <summary>
/// Passes the answer of a champagne gift (MsgCGIGivenDonner) on to the hall and the friend screen.
/// </summary>
public class GivenDonnerCGIRspCommand : EventCommand
{
    public override void Execute()
    {
        MsgCGIGivenDonner res = (MsgCGIGivenDonner)evt.data;
        dispatcher.Dispatch(HallCommandEvent.GivenDonnerMakeRspCmd, res);
    }
}
