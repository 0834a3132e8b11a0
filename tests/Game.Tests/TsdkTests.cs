using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The SDK bridge: requests through TSDKService to the TSDK stand-in, answers back on the frame.
    /// </summary>
    public class TsdkTests
    {
        [Fact]
        public void ConfigDownloadIsAnsweredAndTheFileIsRead()
        {
            TestStart.Start();
            string path = FileManager.GetTSDKDownLoadFilePath("CommonInfo.xml");
            File.Delete(path);
            GameUrlConfigManager.GetInstance().PCChatServerIP = string.Empty;

            // The program's request, sent when the game login succeeds: DownloadCfgIniCommand asks
            // the TSDK, and on a later frame the answer reaches TSDKDownLoadCfgRspCommand, which
            // has the settings read from the stored file.
            SingletonBase<LoginManager>.instance.requestDownloadCommonInfo();
            EngineHost.Frames(2);

            Assert.True(File.Exists(path));
            Assert.Equal("127.0.0.1", GameUrlConfigManager.GetInstance().PCChatServerIP);
            Assert.StartsWith("http://127.0.0.1:", GameUrlConfigManager.GetInstance().CGI_QPRootUrl);
        }
    }
}
