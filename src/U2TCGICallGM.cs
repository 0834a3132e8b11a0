/// <summary>
/// Groups strings about a source user and a destination user (uin, nickname, head URL), account
/// fields, a reason and dirtywords text, and server, room, table, game tag, board size and both
/// colours. It is a mutable value type whose only behaviour is the constructor, which copies each
/// argument into the field of the same name.
/// </summary>
public struct U2TCGICallGM
{
    public string srcuin;
    public string srcnick;
    public string srcheadurl;
    public string dstuin;
    public string dstnick;
    public string dstheadurl;
    public string openid;
    public string openkey;
    public string accounttype;
    public string client;
    public string reason;
    public string dirtywords; 
    public string svrid; 
    public string roomid; 
    public string tableid; 
    public string gametag; 
    public string boardsize; 
    public string srccolor; 
    public string dstcolr;
    /// <summary>
    /// Every parameter is a string, so swapping two arguments still compiles. Callers must follow
    /// this positional order, which matches the field order above.
    /// </summary>
    public U2TCGICallGM(string srcuin, string srcnick, string srcheadurl,string dstuin, string dstnick, string dstheadurl,string openid, string openkey, string accounttype, string client, string reason, string dirtywords, string svrid, string roomid, string tableid, string gametag, string boardsize, string srccolor, string dstcolr)
    {
        this.srcuin = srcuin;
        this.srcnick = srcnick;
        this.srcheadurl = srcheadurl;
        this.dstuin = dstuin;
        this.dstnick = dstnick;
        this.dstheadurl = dstheadurl;
        this.openid = openid;
        this.openkey = openkey;
        this.accounttype = accounttype;
        this.client = client;
        this.reason = reason;
        this.dirtywords = dirtywords;

        this.svrid = svrid;
        this.roomid = roomid;
        this.tableid = tableid;
        this.gametag = gametag;
        this.boardsize = boardsize;
        this.srccolor = srccolor;
        this.dstcolr = dstcolr;
    }
}
