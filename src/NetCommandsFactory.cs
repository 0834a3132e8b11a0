/*
 * Singleton holding one instance of each command group. Until InitChatConnection or
 * InitTransitConnection runs, the groups have no connection and their sends do nothing. The chat
 * init replaces only MiscCommands, and the transit init replaces the other three. Shutdown nulls
 * all four, so the properties return null until the Init methods run again.
 */
using sellalia;


using DotNetClient;
using proto;

public class NetCommandsFactory : SingletonBase<NetCommandsFactory>
{
	private MiscCommands _miscCommands = new MiscCommands(null);
    private BetCommands _betCommands = new BetCommands(null);
    private RelationChainCommands _RelationChainCommands = new RelationChainCommands(null);
	private TransitOtherCommands _TransitOtherCommands = new TransitOtherCommands(null);

	public NetCommandsFactory()
	{
	}
	
	public MiscCommands MiscCommands
	{
		get {return _miscCommands;}
	}

	public BetCommands BetCommands
    {
        get { return _betCommands; }
    }

    public RelationChainCommands RelationChainCommands
    {
        get { return _RelationChainCommands; }
    }
	
	public TransitOtherCommands TransitOtherCommands
    {
        get { return _TransitOtherCommands; }
    }
	
	public void InitChatConnection(DotNetClient.NetConnection connection)
	{
		_miscCommands = new MiscCommands(connection);
	}
    
    public void InitTransitConnection(DotNetClient.NetConnection connection)
	{
		_betCommands = new BetCommands(connection);
        _RelationChainCommands = new RelationChainCommands(connection);
        _TransitOtherCommands = new TransitOtherCommands(connection);
	}
	
	public void Shutdown() 
	{
		_miscCommands = null;
        _betCommands = null;
        _RelationChainCommands = null;
        _TransitOtherCommands = null;
	}
}
