/// <summary>
/// A request for the head pictures of the two players of a chess record.
/// </summary>
public class GetChessHeaderReq
{
    public uint slefUin;
    public int slefAccount;
    public uint otherUin;
    public int otherAccount;
}
