/*
 * Shared protobuf option types: field wire formats, the extension-data contract, implicit field
 * selection, length-prefix styles and an internal time-span unit scale.
 */
using System.IO;

namespace ProtoBuf
{
    /// <summary>
    /// ZigZag and TwosComplement choose how signed integers become varints, FixedSize uses
    /// fixed-width fields, and Group uses start/end group markers.
    /// </summary>
    public enum DataFormat
    {
        Default = 0,
        ZigZag = 1,
        TwosComplement = 2,
        FixedSize = 3,
        Group = 4,
    }

    public interface IExtensible
    {
        IExtension GetExtensionObject(bool createIfMissing);
    }

    public interface IExtension
    {
        Stream BeginAppend();
        void EndAppend(Stream stream, bool commit);
        Stream BeginQuery();
        void EndQuery(Stream stream);
        int GetLength();
    }

    public enum ImplicitFields
    {
        None = 0,
        AllPublic = 1,
        AllFields = 2,
    }

    /// <summary>
    /// Writer and reader must use the same style, since the reader parses the length header in the
    /// style it is given.
    /// </summary>
    public enum PrefixStyle
    {
        None = 0,
        Base128 = 1,
        Fixed32 = 2,
        Fixed32BigEndian = 3,
    }

    internal enum TimeSpanScale
    {
        Days = 0,
        Hours = 1,
        Minutes = 2,
        Seconds = 3,
        Milliseconds = 4,
        Ticks = 5,
        MinMax = 15,
    }
}
