/*
 * Makes sendLogicalPackage public so NetRRManager can send any payload wrapped in a transit
 * packet.
 */
using DotNetClient;

public class TransitOtherCommands : TransitCommands
{
    public TransitOtherCommands(NetConnection con) : base(con) { }

    public void Request<T>(sellalia.MsgTypeID msgTypeID, T logicalPackage)
    {
        this.sendLogicalPackage<T>(msgTypeID, logicalPackage);
    }

}
