/// <summary>
/// Adler-32 checksum of a frame body (NetMessage.toBytes / extractFromBytes): a = 1 + the sum of
/// the bytes, b = the sum of the running a values, both mod 65521; the value is b &lt;&lt; 16 | a.
/// </summary>
public class AdlerChecksum
{
    private const uint MOD_ADLER = 65521;

    private uint _checksumValue = 1;

    public uint ChecksumValue
    {
        get { return _checksumValue; }
    }

    public void MakeForBuff(byte[] bytesBuff)
    {
        uint a = 1, b = 0;
        for (int i = 0; i < bytesBuff.Length; i++)
        {
            a = (a + bytesBuff[i]) % MOD_ADLER;
            b = (b + a) % MOD_ADLER;
        }
        _checksumValue = (b << 16) | a;
    }
}
