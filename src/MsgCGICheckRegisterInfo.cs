/// <summary>
/// The register-check CGI answer of the sign-in: ret (0 is success), the player's uid, name,
/// face, gender, registration time, and sign, the Base64 PC-server ticket.
/// </summary>
public class MsgCGICheckRegisterInfo
{
    public int ret;
    public uint uid;
    public string name = string.Empty;
    public int faceid;
    public int gender;
    public int registertime;
    public string sign = string.Empty;
}
