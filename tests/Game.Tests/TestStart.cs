using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Game.Tests
{
    /// <summary>
    /// Starts the program in the test process as the host does, once, with its own data folder and
    /// free server ports.
    /// </summary>
    public static class TestStart
    {
        static bool started;

        public static void Start()
        {
            if (!started)
            {
                started = true;
                Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N")));
                Environment.SetEnvironmentVariable("GAME_PCSERVER_PORT", FreePort());
                Environment.SetEnvironmentVariable("GAME_TRANSIT_PORT", FreePort());
                Environment.SetEnvironmentVariable("GAME_WEB_PORT", FreePort());
            }
            Host.Boot.Start();
        }

        public static string FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port.ToString();
        }
    }
}
