using System.IO;

/// <summary>
/// Buffers incoming bytes until whole messages can be taken out.
/// </summary>
public class NetMessageDecoder
{
    MemoryStream _buffer = new MemoryStream();

    public NetMessageDecoder()
    {
    }

    public void Write(byte[] bytes, int count)
    {
        // Append after bytes left over from a frame not yet complete (a read leaves Position 0).
        _buffer.Seek(0, SeekOrigin.End);
        _buffer.Write(bytes, 0, count);
    }

    /// <summary>
    /// Returns false when nothing is buffered; otherwise extractFromBytes decides whether a message
    /// could be taken from the buffer.
    /// </summary>
    public bool Read(out NetMessage message)
    {
        message = new NetMessage(); 

        bool ret = false;
        if (_buffer.Length > 0)
        {
            ret = message.extractFromBytes(ref _buffer);
        }

        return ret;
    }

    public void Clear()
    {
        _buffer.Position = 0;
        _buffer.SetLength(0);
    }
}
