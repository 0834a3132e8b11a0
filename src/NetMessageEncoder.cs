/*
 * Collects the serialized bytes of written messages in one list and lets a caller copy out a
 * bounded prefix, removing it right away or later through Erase once the amount actually sent is
 * known.
 */
using System;
using System.Collections.Generic;


public class NetMessageEncoder
{
    List<byte> _buffer = new List<byte>();

    public NetMessageEncoder()
    {

    }

    public void Write(NetMessage message)
    {
        _buffer.AddRange(message.toBytes());
    }

    /// <summary>
    /// Copies at most count bytes from the front; for example, with 100 bytes queued and count 64
    /// it returns 64, and with erase false those bytes stay until Erase removes them.
    /// </summary>
    public int Read(byte[] buffer, int count, bool erase)
    {
        int bytesToRead = _buffer.Count > count ? count : _buffer.Count;
        _buffer.CopyTo(0, buffer, 0, bytesToRead);
        if (erase)
            _buffer.RemoveRange(0, bytesToRead);
        return bytesToRead;
    }

    public void Erase(int count)
    {
        _buffer.RemoveRange(0, count);
    }
    
    public void Clear()
    {
        _buffer.Clear();
    }
}
