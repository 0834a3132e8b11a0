using RenviNor;

/// <summary>
/// Asks whether the name made for the player is free (answer: OnCGICheckAutoRegisterName), as
/// CheckRegisterNameReqCommand asks it of a typed name.
/// </summary>
public class CheckAutoRegisterNameReqCommand : CheckRegisterNameReqCommand
{
    protected override UnityToTSDK Cgi
    {
        get { return UnityToTSDK.CGICheckAutoRegisterName; }
    }
}
