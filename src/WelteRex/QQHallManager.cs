using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace WelteRex
{
    #region Enum
    /// <summary>
    /// 好友类型
    /// </summary>
    [ProtoBuf.ProtoContract(Name=@"FriendType")]
    public enum FriendType
    {

        /// <summary>
        /// 执行拉取请求的用户
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"FRINED_ME", Value=-1)]
        FRINED_ME = -1,

        /// <summary>
        /// 非直接好友,网络或者数据库查询错误时使用
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"FRIEND_NOT", Value=0)]
        FRIEND_NOT = 0,

        /// <summary>
        /// 本地游戏好友
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"FRIEND_PC", Value=1)]
        FRIEND_PC = 1,

        /// <summary>
        /// QQ/微信好友
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"FRIEND_PLAT", Value=100)]
        FRIEND_PLAT = 100
    }

    /// <summary>
    /// 消息类型
    /// </summary>
    [ProtoBuf.ProtoContract(Name=@"MsgID")]
    public enum MsgID
    {

        // 拉取关系链
        [ProtoBuf.ProtoEnum(Name=@"MSGID_C2S_FETCH_RELATION_CHAIN", Value=17105)]
        MSGID_C2S_FETCH_RELATION_CHAIN = 17105
    }

    /// <summary>
    /// 返回码
    /// </summary>
    [ProtoBuf.ProtoContract(Name=@"ResultCode")]
    public enum ResultCode
    {

        /// <summary>
        /// 成功
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"RES_CODE_OK", Value=0)]
        RES_CODE_OK = 0,

        /// <summary>
        /// 用户输入错误
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"RES_INPUT_ERR", Value=10001)]
        RES_INPUT_ERR = 10001,

        /// <summary>
        /// 网络或者数据包解析错误
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"RES_DECODE_MSG_ERR", Value=10002)]
        RES_DECODE_MSG_ERR = 10002,

        /// <summary>
        /// 获取uins失败
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"RES_FETCH_UINS_ERR", Value=10003)]
        RES_FETCH_UINS_ERR = 10003,

        /// <summary>
        /// 获取关系链失败
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"RES_FETCH_RELATION_ERR", Value=10004)]
        RES_FETCH_RELATION_ERR = 10004,

        /// <summary>
        /// JSON文件解析失败
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"RES_DECODE_JSON_ERR", Value=10005)]
        RES_DECODE_JSON_ERR = 10005,

        /// <summary>
        /// 其他错误
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"RES_OTHER_ERR", Value=10100)]
        RES_OTHER_ERR = 10100
    }
    #endregion 
}
