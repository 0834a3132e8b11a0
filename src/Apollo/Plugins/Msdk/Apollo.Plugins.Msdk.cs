/*
 * Declares plugin enums: pay action codes, a single pay plugin id and log-level values. Each
 * PayAction value is a distinct power of two, and they are declared out of numeric order.
 */
using System.Net.Sockets;
using System.Net.NetworkInformation;		
using xml = System.Security.SecurityElement;

namespace Apollo.Plugins.Msdk
{
    //midas 支付方式
    public enum  PayAction
    {
    	BuyGameCoin = 1,    //游戏币
    	BuyMounthCard = 2 , //米大师月卡
    	LaunchMPItem = 8 ,
    	LaunchMPMall = 4 ,
    	BuyMonth = 16, //包月
    	BuyGoods = 32 //道具
    };
    
    
    //Pay模块对应plugin列表
	public enum  PayPluginName
	{
        Midas = 1,
	};
	
	 	//主要是用来控制打印等级的
 	public enum ApolloBuglyLogLevel
	{
		/// <summary>
		/// Implicit values, so the levels run 0 through 5 in declaration order.
		/// </summary>
		ApolloBuglyLogLevelS,
		ApolloBuglyLogLevelE,
		ApolloBuglyLogLevelW,
		ApolloBuglyLogLevelI,
		ApolloBuglyLogLevelD,
		ApolloBuglyLogLevelV 
	}
}
