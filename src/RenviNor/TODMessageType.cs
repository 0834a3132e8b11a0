namespace RenviNor
{
    /// <summary>
    /// 巡洋舰错误码
    /// </summary>
    enum NEC_FIRST_CMD_ID
    {
        E_NECFLC_RELOGIN = 100, //提示重登陆
        E_NECFLC_LOGOUT = 101,  //强制登出
        E_NECFLC_SHOW_TIPS = 102,  // 用户tips，需要在错误码和错误信息绑定时，配tips内容,tips内容是utf-8编码的
    }

    /// <summary>
    /// 巡洋舰第二错误码
    /// </summary>
    enum NEC_SECOND_CMD_ID
    {
        E_NECSLC_RELOGIN_DEFAULT = 0, //第一个状态，(在需要断socket时，发现此次消息包不需要等待重登陆结果，则断开socket，进入这个状态)
        /// <summary>
        /// This is the same value, 200, as the device-punishment second code carried in
        /// T2UMsgClientExe.iSecErrCode.
        /// </summary>
        E_NECSLC_PUNISH = 200			//惩罚
    }

    /// <summary>
    /// 数据平台接口
    /// </summary>
    enum RELATION
    {
        RRS_MAX_RSP_MSG_NUM = 2,	    //发送请求时，最多返回几条，该字段通知客户端接收几次
        RRS_MAX_TRANS_LEN = 256, //最大透传字段长度
        RRS_MAX_UIN_NUM = 60, //最大uin个数
        RRS_MAX_OPENID_LENTH = 40, //最大openid长度
        RRS_MAX_ACCESSTOKEN_LENTH = 256,   //最大accesstoken长度
        RRS_MAX_NICKNAME_LENTH = 256, //个人昵称最大长度
        RRS_MAX_ALBUMYRL_LENTH = 256, //相册路径最大长度
        RRS_IDENT_LENGTH = 22, //身份标识长度
        RRS_MAX_RELATION_ID_NUM = 10,  //最大关系链对数
    }

    public enum RREI
    {
        /// <summary>
        /// This equals the 32-byte szTransparent buffers in the broadcast structs, which use a
        /// literal.
        /// </summary>
        HLFR_MAX_TRANSPARENT_LEN = 32,  //最大透传字段长度
        HLFR_MAX_UIN_NUM = 100,         //最大uin个数
        HLFR_MAX_OPENID_LENTH = 128,    //最大openid长度
        HLFR_MAX_ACCESSTOKEN_LENTH = 1024,  //最大accesstoken长度
        HLFR_MAX_RANK_EXT_DATA_LEN = 128,	//排位赛附加信息最大长度            
    }

    enum QSM			//查询镜像
    {
        MAX_QUERY_TRANS_LEN = 256,				    //最大透传字段长度
        MAX_ELEMENTFIELDID_NUM = 16,				    //查询的最大需求字段个数
        MAX_QUERY_SINGLE_MIRROR_UIN_NUM = 1000,			//查询一个镜像对应具体信息时，最多能查询的uin个数
    }

    /// <summary>
    /// 广播消息
    /// </summary>
    public enum SMP
    {
        SMP_MAX_TRANS_LENTH = 256,         //最大透传字段长度
        /// <summary>
        /// A 32-character openid fits in 40 bytes with room for a terminator.
        /// </summary>
        SMP_MAX_OPENID_LENTH = 40, //最大openid长度,32位 由数字和大小写字母构成
        SMP_MAX_ACCESSTOKEN_LENTH = 256,   //最大accesstoken长度
        SMP_MAX_UIN_NUM = 60, //最大uin个数
        SMP_MAX_BET_NUM = 10, //投注个数
        SMP_MAX_LUCKY_NUM = 10, //幸运玩家个数
    }

    /// <summary>
    /// 加密类型
    /// </summary>
    enum RSA_CRY_TYPE
    {
        RSA_PKCS1_PADDING =1,      
	    RSA_SSLV23_PADDING =2,      
	    RSA_NO_PADDING     =3,      
	    RSA_PKCS1_OAEP_PADDING =4,  
	    RSA_X931_PADDING   =5,      
	    RSA_PKCS1_PSS_PADDING = 6,  
	    /// <summary>
	    /// This is a byte overhead, not a padding mode. PKCS#1 v1.5 padding needs 11 bytes, so a
	    /// 2048-bit (256-byte) key encrypts at most 245 bytes.
	    /// </summary>
	    RSA_PKCS1_PADDING_SIZE = 11,
    }
}
