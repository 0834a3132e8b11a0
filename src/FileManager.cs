using System.IO;
using UnityEngine;

/// <summary>
/// The folders where the game keeps its files, all under Application.persistentDataPath. Each
/// folder path ends in '/', so callers append a file name to it; the folder is made on first use.
/// </summary>
public class FileManager
{
    /// <summary>
    /// Where the TSDK puts the config files it downloads (TSDK command 50); the same folder it
    /// reports as fileSavedPath at login.
    /// </summary>
    public static string GetTSDKDownLoadFilePath(string fileName)
    {
        return GetFolder("TSDK") + fileName;
    }

    public static string GetChessPath()
    {
        return GetFolder("Chess");
    }

    /// <summary>The share pictures: the folder Record_Share captures to (its s_SNSSharePath).</summary>
    public static string GetSNSShareFilePath()
    {
        return GetFolder("SNSShare");
    }

    public static string GetSettingFilePath()
    {
        return GetFolder("Setting");
    }

    public static string GetStudyPath()
    {
        return GetFolder("Study");
    }

    public static bool isDirectoryExists(string path)
    {
        return Directory.Exists(path);
    }

    /// <summary>
    /// Writes the first length bytes of data to path + fileName, replacing an older file.
    /// </summary>
    public static void CreateModelFile(string path, string fileName, byte[] data, int length)
    {
        Directory.CreateDirectory(path);
        using (FileStream stream = new FileStream(path + fileName, FileMode.Create, FileAccess.Write))
        {
            stream.Write(data, 0, length);
        }
    }

    static string GetFolder(string name)
    {
        string folder = Path.Combine(Application.persistentDataPath, name);
        Directory.CreateDirectory(folder);
        return folder + "/";
    }
}
