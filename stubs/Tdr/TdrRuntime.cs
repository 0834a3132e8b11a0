// Stand-in for the tsf4g TDR C# runtime (namespace tsf4g_tdr_csharp) that the generated protocol
// classes of src/ZalnoMex call: read/write buffers in network byte order (host order after
// disableEndian), length-checked C strings, the text dump helpers and TDR date/time values.
// Only the members src/ calls.
using System;
using System.Text;

namespace tsf4g_tdr_csharp
{
    public class TdrError
    {
        public enum ErrorType
        {
            TDR_NO_ERROR = 0,
            TDR_ERR_SHORT_BUF_FOR_WRITE = -1,
            TDR_ERR_SHORT_BUF_FOR_READ = -2,
            TDR_ERR_STR_LEN_TOO_BIG = -3,
            TDR_ERR_STR_LEN_TOO_SMALL = -4,
            TDR_ERR_STR_LEN_CONFLICT = -5,
            TDR_ERR_MINUS_REFER_VALUE = -6,
            TDR_ERR_REFER_SURPASS_COUNT = -7,
            TDR_ERR_CUTVER_TOO_SMALL = -8,
            TDR_ERR_INVALID_TDRTIME_VALUE = -9,
            TDR_ERR_INVALID_TDRDATE_VALUE = -10,
            TDR_ERR_INVALID_BUFFER_PARAMETER = -11,
            TDR_ERR_HAVE_NOT_SET_SIZEINFO = -12,
            TDR_ERR_VAR_ARRAY_CONFLICT = -13,
        }
    }

    public interface IPackable
    {
        TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
    }

    public interface IUnpackable
    {
        TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
    }

    /// <summary>Reads fields from a byte array, big-endian unless disableEndian() was called.</summary>
    public class TdrReadBuf
    {
        private byte[] beginPtr;
        private int length;
        private int position;
        private bool netOrder = true;

        public TdrReadBuf() { }

        public TdrReadBuf(ref byte[] buffer, int size)
        {
            set(ref buffer, size);
        }

        public void set(ref byte[] buffer, int size)
        {
            beginPtr = buffer;
            length = (buffer == null || size < 0) ? 0 : Math.Min(size, buffer.Length);
            position = 0;
        }

        /// <summary>From here on integers are read in the host's byte order (fixed-size host records).</summary>
        public void disableEndian() { netOrder = false; }

        public int getUsedSize() { return position; }

        public int getLeftSize() { return length - position; }

        public TdrError.ErrorType setPosition(int pos)
        {
            if (pos < 0 || pos > length) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            position = pos;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType MoveForward(int step)
        {
            if (step < 0 || step > length - position) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            position += step;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        // Reads n bytes at pos as an unsigned number in the buffer's byte order.
        private bool peek(int pos, int n, out ulong value)
        {
            value = 0;
            if (pos < 0 || n > length - pos) return false;
            bool bigEndian = netOrder || !BitConverter.IsLittleEndian;
            for (int i = 0; i < n; i++)
            {
                byte b = beginPtr[pos + (bigEndian ? i : n - 1 - i)];
                value = (value << 8) | b;
            }
            return true;
        }

        private TdrError.ErrorType read(int n, out ulong value)
        {
            if (!peek(position, n, out value)) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            position += n;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType readInt8(ref sbyte dest) { ulong v; var r = read(1, out v); if (r == 0) dest = (sbyte)v; return r; }
        public TdrError.ErrorType readUInt8(ref byte dest) { ulong v; var r = read(1, out v); if (r == 0) dest = (byte)v; return r; }
        public TdrError.ErrorType readInt16(ref short dest) { ulong v; var r = read(2, out v); if (r == 0) dest = (short)v; return r; }
        public TdrError.ErrorType readInt32(ref int dest) { ulong v; var r = read(4, out v); if (r == 0) dest = (int)v; return r; }
        public TdrError.ErrorType readUInt32(ref uint dest) { ulong v; var r = read(4, out v); if (r == 0) dest = (uint)v; return r; }
        public TdrError.ErrorType readInt64(ref long dest) { ulong v; var r = read(8, out v); if (r == 0) dest = (long)v; return r; }
        public TdrError.ErrorType readUInt64(ref ulong dest) { ulong v; var r = read(8, out v); if (r == 0) dest = v; return r; }
        public TdrError.ErrorType readFloat(ref float dest) { ulong v; var r = read(4, out v); if (r == 0) dest = BitConverter.Int32BitsToSingle((int)v); return r; }

        /// <summary>Reads at an absolute position without moving the cursor.</summary>
        public TdrError.ErrorType readUInt16(ref ushort dest, int pos)
        {
            ulong v;
            if (!peek(pos, 2, out v)) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            dest = (ushort)v;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>Copies count raw bytes into dest (grown if it is too small).</summary>
        public TdrError.ErrorType readCString(ref byte[] dest, int count)
        {
            if (count < 0) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            if (count > length - position) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            if (dest == null || dest.Length < count) dest = new byte[count];
            Buffer.BlockCopy(beginPtr, position, dest, 0, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }

    /// <summary>Writes fields into a caller's byte array in network byte order (big-endian).</summary>
    public class TdrWriteBuf
    {
        private byte[] beginPtr;
        private int length;
        private int position;

        public TdrWriteBuf(ref byte[] buffer, int size)
        {
            beginPtr = buffer;
            length = (buffer == null || size < 0) ? 0 : Math.Min(size, buffer.Length);
            position = 0;
        }

        public int getUsedSize() { return position; }

        public byte[] getBeginPtr() { return beginPtr; }

        private TdrError.ErrorType put(int pos, int n, ulong value)
        {
            if (pos < 0 || n > length - pos) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            for (int i = n - 1; i >= 0; i--)
            {
                beginPtr[pos + i] = (byte)value;
                value >>= 8;
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType write(int n, ulong value)
        {
            var r = put(position, n, value);
            if (r == TdrError.ErrorType.TDR_NO_ERROR) position += n;
            return r;
        }

        public TdrError.ErrorType writeInt8(sbyte src) { return write(1, (byte)src); }
        public TdrError.ErrorType writeUInt8(byte src) { return write(1, src); }
        public TdrError.ErrorType writeInt16(short src) { return write(2, (ushort)src); }
        public TdrError.ErrorType writeInt32(int src) { return write(4, (uint)src); }
        public TdrError.ErrorType writeUInt32(uint src) { return write(4, src); }
        public TdrError.ErrorType writeInt64(long src) { return write(8, (ulong)src); }
        public TdrError.ErrorType writeUInt64(ulong src) { return write(8, src); }
        public TdrError.ErrorType writeFloat(float src) { return write(4, (uint)BitConverter.SingleToInt32Bits(src)); }

        /// <summary>Overwrites a value written (or reserved) earlier at pos; the cursor stays.</summary>
        public TdrError.ErrorType writeUInt16(ushort src, int pos) { return put(pos, 2, src); }
        public TdrError.ErrorType writeUInt32(uint src, int pos) { return put(pos, 4, src); }

        /// <summary>Writes the first count bytes of src (no terminator).</summary>
        public TdrError.ErrorType writeCString(byte[] src, int count)
        {
            if (src == null || count < 0 || count > src.Length) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            if (count > length - position) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            Buffer.BlockCopy(src, 0, beginPtr, position, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>Skips n bytes (zeroed) to be filled later with a positional write.</summary>
        public TdrError.ErrorType reserve(int n)
        {
            if (n < 0) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            if (n > length - position) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            Array.Clear(beginPtr, position, n);
            position += n;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }

    /// <summary>Text that visualize() builds up.</summary>
    public class TdrVisualBuf
    {
        private readonly StringBuilder text = new StringBuilder();

        public TdrError.ErrorType sprintf(string format, params object[] args)
        {
            try
            {
                text.AppendFormat(format, args);
            }
            catch (FormatException)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public string getVisualBuf() { return text.ToString(); }
    }

    /// <summary>
    /// The lines of a visualize() dump: indent (4 spaces a level; none when negative), the field
    /// name, ": " and the value, ended by the separator.
    /// </summary>
    public static class TdrBufUtil
    {
        internal static TdrError.ErrorType head(TdrVisualBuf buf, int indent, string name)
        {
            if (buf == null) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            return buf.sprintf("{0}{1}", indent > 0 ? new string(' ', indent * 4) : "", name);
        }

        internal static TdrError.ErrorType line(TdrVisualBuf buf, int indent, char separator, string name, string value)
        {
            var r = head(buf, indent, name);
            return r != TdrError.ErrorType.TDR_NO_ERROR ? r : buf.sprintf(": {0}{1}", value, separator);
        }

        internal static string cstring(byte[] str)
        {
            return str == null ? "" : Encoding.UTF8.GetString(str, 0, TdrTypeUtil.cstrlen(str));
        }

        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, string format, params object[] args)
        {
            string value;
            try
            {
                value = string.Format(format, args);
            }
            catch (FormatException)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            return line(buf, indent, separator, name, value);
        }

        /// <summary>Header of a nested record; its fields follow (on the next line when withSeparator).</summary>
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, bool withSeparator)
        {
            var r = head(buf, indent, name);
            return (r != TdrError.ErrorType.TDR_NO_ERROR || !withSeparator) ? r : buf.sprintf("{0}", separator);
        }

        /// <summary>Header of element idx of a record array.</summary>
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator, string name, int idx, bool withSeparator)
        {
            return printVariable(ref buf, indent, separator, name + "[" + idx + "]", withSeparator);
        }

        /// <summary>Header of an array of count scalars; the caller prints the items and the closing separator.</summary>
        public static TdrError.ErrorType printArray(ref TdrVisualBuf buf, int indent, char separator, string name, long count)
        {
            var r = head(buf, indent, name);
            return r != TdrError.ErrorType.TDR_NO_ERROR ? r : buf.sprintf("[{0}]: ", count);
        }

        /// <summary>Element idx of an array of zero-terminated strings.</summary>
        public static TdrError.ErrorType printString(ref TdrVisualBuf buf, int indent, char separator, string name, int idx, byte[] str)
        {
            return line(buf, indent, separator, name + "[" + idx + "]", cstring(str));
        }
    }

    public static class TdrTypeUtil
    {
        /// <summary>Length of the zero-terminated string in str (its length if there is no 0).</summary>
        public static int cstrlen(byte[] str)
        {
            if (str == null) return 0;
            int n = Array.IndexOf(str, (byte)0);
            return n < 0 ? str.Length : n;
        }
    }

    /// <summary>TDR date: year in the low 16 bits, then month, then day in the top byte.</summary>
    public class TdrDate
    {
        private short nYear;
        private byte bMonth;
        private byte bDay;

        public TdrDate() { }

        public TdrDate(uint date) { parse(date); }

        public bool isValid()
        {
            return nYear >= 0 && bMonth >= 1 && bMonth <= 12 && bDay >= 1 && bDay <= DateTime.DaysInMonth(Math.Max((int)nYear, 1), bMonth);
        }

        public TdrError.ErrorType parse(uint date)
        {
            var d = new TdrDate { nYear = (short)(date & 0xffff), bMonth = (byte)(date >> 16), bDay = (byte)(date >> 24) };
            if (!d.isValid()) return TdrError.ErrorType.TDR_ERR_INVALID_TDRDATE_VALUE;
            nYear = d.nYear; bMonth = d.bMonth; bDay = d.bDay;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public void toDate(out uint date)
        {
            date = (ushort)nYear | ((uint)bMonth << 16) | ((uint)bDay << 24);
        }
    }

    /// <summary>TDR time: hour in the low 16 bits, then minute, then second in the top byte.</summary>
    public class TdrTime
    {
        private short nHour;
        private byte bMin;
        private byte bSec;

        public TdrTime() { }

        public TdrTime(uint time) { parse(time); }

        public bool isValid()
        {
            return nHour >= 0 && nHour <= 23 && bMin <= 59 && bSec <= 59;
        }

        public TdrError.ErrorType parse(uint time)
        {
            var t = new TdrTime { nHour = (short)(time & 0xffff), bMin = (byte)(time >> 16), bSec = (byte)(time >> 24) };
            if (!t.isValid()) return TdrError.ErrorType.TDR_ERR_INVALID_TDRTIME_VALUE;
            nHour = t.nHour; bMin = t.bMin; bSec = t.bSec;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public void toTime(out uint time)
        {
            time = (ushort)nHour | ((uint)bMin << 16) | ((uint)bSec << 24);
        }
    }
}
