// Stand-in for the config files that the TSDK downloads for the game (TSDK command 50): the
// CommonInfo.xml of this installation, which points every server and web address of the program
// at this machine. Ports: GAME_PCSERVER_PORT (chat), GAME_TRANSIT_PORT, GAME_WEB_PORT.
using System;
using System.IO;
using System.Text;

namespace Tsdk
{
    static class TsdkConfig
    {
        const string Host = "127.0.0.1";

        /// <summary>CommonInfo.xml's PCDefaultHeaderUrl: the web stand-in's default face {0} ("00"...).</summary>
        internal static string DefaultHeaderUrl
        {
            get { return "http://" + Host + ":" + Port("GAME_WEB_PORT", 8080) + "/avatar/headimg/avatar_{0}.gif"; }
        }

        // Writes the named file to path and returns true, or returns false for a file this
        // installation does not have.
        public static bool Write(string fileName, string path)
        {
            if (fileName != "CommonInfo.xml")
            {
                return false;
            }
            string web = "http://" + Host + ":" + Port("GAME_WEB_PORT", 8080);
            StringBuilder xml = new StringBuilder();
            xml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            xml.AppendLine("<Root>");
            xml.AppendLine("  <GameUrlConfig>");
            Setting(xml, "PCChatServerIP", Host);
            Setting(xml, "PCChatServerPort", Port("GAME_PCSERVER_PORT", 8211).ToString());
            Setting(xml, "TransitServerIP", Host);
            Setting(xml, "TransitServerPort", Port("GAME_TRANSIT_PORT", 3661).ToString());
            Setting(xml, "CGI_QPRootUrl", web);
            Setting(xml, "CGI_UserInfoUrl", web + "/cgi/fetch_personal_info");
            Setting(xml, "InfoUrl", web + "/info?uid={0}");
            Setting(xml, "InfoUnreadUrl", web + "/info/unread");
            Setting(xml, "GuessRankUrl", web + "/guessrank");
            Setting(xml, "H5ShareUrl", web + "/h5share?gameid={0}&showtype={1}&showid={2}&chessid={3}&online={4}&time={5}&roomtype={6}");
            // The game master's tools are open for 19-line games.
            Setting(xml, "CallGMFlag", "1");
            // The H5 share of a 19-line game is open.
            Setting(xml, "H5ShareGameFlag", "1");
            Setting(xml, "H5ShareGameUrl", web + "/h5sharegame?svrid={0}&roomid={1}&tableid={2}&gametag={3}&title={4}&uin={5}");
            xml.AppendLine("  </GameUrlConfig>");
            xml.AppendLine("  <PCDefaultHeaderUrl url=\"" + Escape(DefaultHeaderUrl) + "\"/>");
            xml.AppendLine("  <PCCustomHeaderUrl url=\"" + Escape(web + "/avatar/{0}.jpg") + "\"/>");
            // The dans (0 = 18级 ... 26 = 9段) that may enter the hall's 9-, 13- and 19-line games.
            xml.AppendLine("  <GradeRules>");
            xml.AppendLine("    <GradeRule boardsize=\"9\" min=\"0\" max=\"17\"/>");
            xml.AppendLine("    <GradeRule boardsize=\"13\" min=\"8\" max=\"22\"/>");
            xml.AppendLine("    <GradeRule boardsize=\"19\" min=\"17\" max=\"26\"/>");
            xml.AppendLine("  </GradeRules>");
            xml.AppendLine("</Root>");
            File.WriteAllText(path, xml.ToString(), new UTF8Encoding(false));
            return true;
        }

        static void Setting(StringBuilder xml, string name, string value)
        {
            xml.AppendLine("    <" + name + " value=\"" + Escape(value) + "\"/>");
        }

        static string Escape(string value)
        {
            return value.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;");
        }

        static int Port(string variable, int fallback)
        {
            int port;
            return int.TryParse(Environment.GetEnvironmentVariable(variable), out port) ? port : fallback;
        }
    }
}
