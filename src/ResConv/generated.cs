/*
 * Holds fixed constants and a static description of the ResConv metadata library: its name,
 * version, checksum string and TDR tool version, all returned as literals.
 */
using System;
using ApolloTdr.NonTlv;

namespace ResConv
{
    //定义宏资源
    public class ResConvMacros
    {
        public const int TRES_FILE_MAGIC = 0x5345534D; /*magic of res file*/
        public const int TRES_TRANSLATE_METALIB_HASH_LEN = 36; /*translate metalib hash length*/
        public const int TRES_ENCORDING_LEN = 32; /*length of encoding*/
    }
    
    //负责装配元数据库和常见操作的类
    public class MetaLib
    {
        /// <summary>
        /// Returns 7, the same value as TResHeadAll.CURRVERSION, the highest cutVer the header code
        /// accepts.
        /// </summary>
        public static int getVersion ()
        {
            return  7;
        }
        public static String getName ()
        {
            return  "ResConv";
        }
        public static String getMd5Sum ()
        {
            return  "8b987e62a3fd646200ba80f8623ca307";
        }
        public static String getTdrVersion ()
        {
            return  "2.6.6, build at 20131008";
        }
    }
}; //namespace ResConv
