/*
 * Loads table-style resource records from TDR binary data, from an in-memory buffer or from a file
 * on disk. Both paths parse a HEADSIZE-byte TResHeadAll header and branch on iResVersion. HOSTDATA
 * records are fixed-size units of iUnit bytes read with load. NETDATA records each carry a 4-byte
 * length prefix and are read with unpack. The list overload of GetRecordByIndex calls the
 * single-record overload once per index, and that overload reopens the file on every call.
 */
using ApolloTdr.NonTlv;
using ResConv;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

/// <summary>
/// 资源载入类
/// +单例
/// +兼容非TLV格式
/// </summary>
namespace Apollo
{
    public class ApolloResLoaderService:IApolloServiceBase, IApolloResLoaderService
    {
        /// <summary>
        /// Fixed header length; records start at this offset, and input of this size or smaller is
        /// rejected as having no records.
        /// </summary>
        private const int HEADSIZE = 140;
        /// <summary>
        /// Values of iResVersion that select the record layout; any other value makes the load
        /// fail.
        /// </summary>
        private const int HOSTDATA = 0;
        private const int NETDATA = 1;

        /// <summary>
        /// Single shared instance; the private constructor stops any other instance from being
        /// created.
        /// </summary>
        public static readonly ApolloResLoaderService Instance = new ApolloResLoaderService();

        private ApolloResLoaderService()
        { }

        /// <summary>
        /// 载入Tdr bin文件中的资源行列表
        /// </summary>
        /// <typeparam name="T">资源行类型</typeparam>
        /// <param name="assetBuffer">资源数据</param>
        /// <param name="records">资源行列表</param>
        /// <returns>操作结果</returns>
        public bool LoadTdrBin<T>(byte[] assetBuffer, ref List<T> records) where T : tsf4g_csharp_interface, new()
        {
            if(assetBuffer == null)
            {
                return false;
            }

            // Replaced before the length and header checks, so a false return from here on leaves
            // records holding whatever was loaded before the failure.
            records = new List<T>();
            int len = assetBuffer.Length;
            if ( len <= HEADSIZE)
            {
                return false;
            }

            TdrReadBuf stBuff = new TdrReadBuf();
            stBuff.set(ref assetBuffer, assetBuffer.Length);
            TResHeadAll stResHeadTemp = new TResHeadAll();
            TdrError.ErrorType iRet = stResHeadTemp.load(ref stBuff, 0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return false;
            }

           int count = stResHeadTemp.stResHead.iCount;
            int unit = stResHeadTemp.stResHead.iUnit;
            int resVersion = stResHeadTemp.stResHead.iResVersion;
            
            // A separate reader for records; its position is set explicitly before every record,
            // so the header read does not affect it.
            TdrReadBuf stBuffer = new TdrReadBuf();
            stBuffer.set(ref assetBuffer, len);
            int tempPos = HEADSIZE;
            if (resVersion == HOSTDATA)
            {
                // Record i starts at HEADSIZE + i * unit; for example, with unit 32, record 2 is
                // at 140 + 64 = 204.
                for (int i = 0; i < count; i++)
                {
                    stBuffer.setPosition(tempPos);
                    T stTemp = new T();
                    TdrError.ErrorType setRet = stTemp.load(ref stBuffer, 0);
                    if (setRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return false;
                    }
                    records.Add(stTemp);
                    tempPos += unit;
                }

                return true;

            }
            else if (resVersion == NETDATA)
            {
                for (int i = 0; i < count; i++)
                {
                    int iSize = 0;
                    stBuffer.setPosition(tempPos);
                    // The size prefix is read first, and unpack continues from where readInt32
                    // leaves the buffer.
                    stBuffer.readInt32(ref iSize);
                    T stTemp = new T();
                    TdrError.ErrorType setRet = stTemp.unpack(ref stBuffer, 0);

                    if (setRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return false;
                    }
                    records.Add(stTemp);
                    // For example, sizes 10 then 20 place the first prefix at 140 with its data at
                    // 144, and the second prefix at 154.
                    tempPos += iSize + 4; // 4为资源打包时添加的元素大小
                }

                return true;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// Reads one record by seeking within the file rather than loading it whole; a negative
        /// index fails before the file is opened.
        /// </summary>
        public bool GetRecordByIndex<T>(string filePath, int index, ref T record) where T : tsf4g_csharp_interface, new()
        {
            if(index < 0)
            {
                return false;
            }

            record = new T();
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            if(fs.Length <= HEADSIZE)
            {
                fs.Close();
                return false;
            }
            
            byte[] intlen = new byte[4];
            int len = 0;
            byte[] fileBuffer = new byte[HEADSIZE];
            fs.Read(fileBuffer, 0, HEADSIZE);
            TdrReadBuf inputBuffer = new TdrReadBuf();
            inputBuffer.set(ref fileBuffer, fileBuffer.Length);
            TResHeadAll headTemp = new TResHeadAll();
            TdrError.ErrorType ret = headTemp.load(ref inputBuffer, 0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                fs.Close();
                return false;
            }
            
            int resVersion = headTemp.stResHead.iResVersion;
            // Positions the stream at the first record, after the header that was just read.
            long res = fs.Seek(HEADSIZE, SeekOrigin.Begin);
            if(resVersion == HOSTDATA)
            {
                int count = headTemp.stResHead.iCount;
                len = headTemp.stResHead.iUnit;

                if (index >= count)
                {
                    fs.Close();
                    return false;
                }

                // Skips index whole units from the record area; for example, index 3 with unit 32
                // starts at 140 + 96 = 236.
                fs.Seek(index * len, SeekOrigin.Current);
                byte[] tempBuffer = new byte[len];
                fs.Read(tempBuffer, 0, len);
                fs.Close();
                TdrReadBuf outputBuffer = new TdrReadBuf();
                outputBuffer.set(ref tempBuffer, len);
                TdrError.ErrorType setRet = record.load(ref outputBuffer, 0);
                if (setRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return false;
                }
            }
            else if (resVersion == NETDATA)
            {
                fs.Read(intlen, 0, 4);
                // The prefix is stored big-endian, so on little-endian hosts HostToNetworkOrder
                // swaps it into the native value.
                len = BitConverter.ToInt32(intlen, 0);
               
                if (BitConverter.IsLittleEndian)
                {
                    len = IPAddress.HostToNetworkOrder(len);
                }

                res = fs.Position;

                // Each pass skips the current record's data and reads the next prefix. Landing
                // exactly on the file end means the index is past the last record.
                while (index-- > 0)
                {
                   res = fs.Seek(len, SeekOrigin.Current);
                    if (res == fs.Length)
                    {
                        fs.Close();
                        return false;
                    }
                    fs.Read(intlen, 0, 4);
                    // Later prefixes are byte-swapped with Array.Reverse before conversion.
                    Array.Reverse(intlen);
                    len = BitConverter.ToInt32(intlen, 0);
                }

                // After the loop, len is the size of the target record and the stream sits at its
                // first data byte.
                byte[] tempBuffer = new byte[len];
                fs.Read(tempBuffer, 0, len);
                fs.Close();
                TdrReadBuf outputBuffer = new TdrReadBuf();
                outputBuffer.set(ref tempBuffer, len);
                TdrError.ErrorType setRet = record.unpack(ref outputBuffer, 0);
                if (setRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return false;
                }
            }
            else
            {
                fs.Close();
                return false;
            }

            return true;
        }
    
        /// <summary>
        ///  载入文件索引列表中对应的资源行
        /// </summary>
        /// <typeparam name="T">资源行类型</typeparam>
        /// <param name="filePath">文件路径</param>
        /// <param name="indexs">消息索引列表</param>
        /// <param name="records">资源行列表</param>
        /// <returns>操作结果</returns>
        public bool GetRecordByIndex<T>(string filePath, List<int> indexs, ref List<T> records) where T : tsf4g_csharp_interface, new()
        {
            // A null or empty index list fails. Otherwise the first index that fails stops the
            // loop, leaving records with the ones read so far.
            if(indexs == null || indexs.Count == 0)
            {
                return false;
            }

            records = new List<T>();
            for (int i = 0; i < indexs.Count; i++)
            {
                T tempRecord = new T();

                if (!GetRecordByIndex(filePath, indexs[i], ref tempRecord))
                {
                    return false;
                }

                records.Add(tempRecord);
            }

            return true;
        }
    }
}
