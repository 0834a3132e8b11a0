using System.Runtime.InteropServices;

#pragma warning restore 1591

namespace RenviNor
{
    /*
    * TSDK下发的通用响应消息结构[C sharp]
    * 当TSDK内包含TSDK_USER_INFO结构的响应的消息时，需CP按照此结构体解析
    */

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TSDK_RSP_COMMON_DATA
    {
        public int nCmd;        //rsp cmd
        public int errorCode; //Error code.
        public int bDataLen;// Data length.
        /// <summary>
        /// ByValArray marshals bData inline as exactly 1024 bytes, so the struct is 1036 bytes with
        /// Pack = 1; only the first bDataLen bytes are meaningful.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] bData;  //Data, at most 1024 bytes.
    }

    /*
     * 终端app发送给终端sdk的请求结构
     * CP需要将此结构封装进ITsdkMessage发送给终端SDK
     */
    #region  Message Ct to U2T

    //通用消息结构, cmdId code
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgCommon
    {
        public int cmdId;
    };
    //登录消息结构
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgCtLogin
    {
        public int cmdId;
        /// <summary>
        /// Marshalling requires uin and pwd to be exactly 20 bytes each; a null or different-length
        /// array fails to marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] uin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] pwd;
    };
    //游戏消息结构
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgGameMessage
    {
        public int cmdId;
        public int msgBodyLen;            //msg body length
        /// <summary>
        /// messageBody must be exactly 1024 bytes; msgBodyLen marks how many are used and should
        /// not exceed 1024.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] messageBody;        //msg body that user defined
    };
    #endregion
}
