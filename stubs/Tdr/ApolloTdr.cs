// Stand-in for the Apollo SDK's copy of the TDR runtime (namespaces ApolloTdr and ApolloTdr.NonTlv),
// used by src/ResConv, src/Apollo and the TLV interfaces of src/ApolloTdr and src/apollo_*. The
// same runtime serves them: each type here is the tsf4g_tdr_csharp one under the name the callers
// use, so TdrError.ErrorType is one enum everywhere. Only the members src/ calls.
namespace ApolloTdr
{
    public class TdrError : tsf4g_tdr_csharp.TdrError { }

    public class TdrReadBuf : tsf4g_tdr_csharp.TdrReadBuf { }

    public class TdrWriteBuf : tsf4g_tdr_csharp.TdrWriteBuf
    {
        public TdrWriteBuf(ref byte[] buffer, int size) : base(ref buffer, size) { }
    }

    public class TdrVisualBuf : tsf4g_tdr_csharp.TdrVisualBuf { }
}

namespace ApolloTdr.NonTlv
{
    public class TdrError : tsf4g_tdr_csharp.TdrError { }

    public class TdrReadBuf : tsf4g_tdr_csharp.TdrReadBuf
    {
        public TdrReadBuf() { }

        public TdrReadBuf(ref byte[] buffer, int size) : base(ref buffer, size) { }
    }

    public class TdrWriteBuf : tsf4g_tdr_csharp.TdrWriteBuf
    {
        public TdrWriteBuf(ref byte[] buffer, int size) : base(ref buffer, size) { }
    }

    public class TdrVisualBuf : tsf4g_tdr_csharp.TdrVisualBuf { }

    /// <summary>What the resource loader needs of a record type (ApolloResLoaderService).</summary>
    public interface tsf4g_csharp_interface
    {
        TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer);
        TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer);
    }

    public static class TdrTypeUtil
    {
        public static int cstrlen(byte[] str) { return tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(str); }
    }

    public static class TdrBufUtil
    {
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, string format, params object[] args)
        {
            tsf4g_tdr_csharp.TdrVisualBuf b = buf;
            return tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref b, indent, separator, name, format, args);
        }

        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, bool withSeparator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf b = buf;
            return tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref b, indent, separator, name, withSeparator);
        }

        /// <summary>A zero-terminated string field.</summary>
        public static TdrError.ErrorType printString(ref TdrVisualBuf buf, int indent, char separator, string name, byte[] str)
        {
            return tsf4g_tdr_csharp.TdrBufUtil.line(buf, indent, separator, name, tsf4g_tdr_csharp.TdrBufUtil.cstring(str));
        }

        /// <summary>A TDR datetime: the date in the low 32 bits, the time in the high 32 bits.</summary>
        public static TdrError.ErrorType printTdrDateTime(ref TdrVisualBuf buf, int indent, char separator, string name, ulong datetime)
        {
            var date = new tsf4g_tdr_csharp.TdrDate();
            var time = new tsf4g_tdr_csharp.TdrTime();
            var r = date.parse((uint)(datetime & 0xffffffff));
            if (r == TdrError.ErrorType.TDR_NO_ERROR) r = time.parse((uint)(datetime >> 32));
            if (r != TdrError.ErrorType.TDR_NO_ERROR) return r;
            uint d, t;
            date.toDate(out d);
            time.toTime(out t);
            string text = string.Format("{0:d4}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}",
                d & 0xffff, (d >> 16) & 0xff, d >> 24, t & 0xffff, (t >> 16) & 0xff, t >> 24);
            return tsf4g_tdr_csharp.TdrBufUtil.line(buf, indent, separator, name, text);
        }
    }
}
