/// <summary>
/// A request to download a configuration file from the SDK (e.g. 607, "CommonInfo.xml").
/// </summary>
public class DownloadCfgIni
{
    public int nShuffId;
    public string strFileName;

    public DownloadCfgIni(int shuffId, string fileName)
    {
        nShuffId = shuffId;
        strFileName = fileName;
    }
}
