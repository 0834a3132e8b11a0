using System;

namespace IIPSMobile
{
    /// <summary>
    /// IIPSMobile数据读取接口
    /// </summary>
    public interface IIPSMobileDataReaderInterface
    {
        /// <summary>
        /// 根据fileId和偏移地址读取
        /// </summary>
        /// <param name="fileId">文件标识</param>
        /// <param name="offset">文件偏移地址</param>
        /// <param name="buff">输出数据</param>
        /// <param name="readlength">[in]要读取的数据长度，[out]实际读取的数据长度</param>
        /// <returns>true 成功，false 失败</returns>
        bool Read(UInt32 fileId, UInt64 offset, byte[] buff, ref UInt32 readlength);
        /// <summary>
        /// 获取最后一次失败原因
        /// </summary>
        /// <returns></returns>
        UInt32 GetLastReaderError();
    }

	

}
