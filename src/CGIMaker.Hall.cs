using System.Collections.Generic;
using RenviNor;

/// <summary>
/// The hall's web service requests: giving champagne (donner) to a ranked friend, and the friend
/// messages of the mail box.
/// </summary>
public partial class CGIMaker
{
    public static U2TMsgCGIReq GivenDonnerMake(uint uin)
    {
        return Make(UnityToTSDK.CGIGivenDonner, new Dictionary<string, object> { { "uin", uin } });
    }

    public static U2TMsgCGIReq MsgBoxMake()
    {
        return Make(UnityToTSDK.CGIMsgBox, new Dictionary<string, object>());
    }
}
