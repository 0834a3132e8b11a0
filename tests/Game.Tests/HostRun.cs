using System;
using System.Diagnostics;
using System.IO;

namespace Game.Tests
{
    /// <summary>
    /// Runs the program as a user does: the host in its own process, with its own data folder and
    /// server ports, fed the given commands on standard input; returns what it printed.
    /// </summary>
    public static class HostRun
    {
        public static string NewDataDir()
        {
            return Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        }

        public static string Run(params string[] commands)
        {
            return RunIn(NewDataDir(), commands);
        }

        /// <summary>Runs the program on the files that an earlier run left in dir.</summary>
        public static string RunIn(string dir, params string[] commands)
        {
            using (Process host = Start(dir))
            {
                foreach (string command in commands)
                {
                    host.StandardInput.WriteLine(command);
                }
                host.StandardInput.WriteLine("quit");
                string output = host.StandardOutput.ReadToEnd();
                host.WaitForExit(60000);
                return output;
            }
        }

        /// <summary>
        /// Starts the program on the data folder dir with its own server ports, or with the given
        /// ones (chat, transit, web: a second user's program then uses the servers of the first on
        /// those ports); it waits for its commands on standard input, so two of them can take turns
        /// on one folder.
        /// </summary>
        public static Process Start(string dir, string[] ports = null)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Host.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.Environment["GAME_DATA_DIR"] = dir;
            start.Environment["GAME_PCSERVER_PORT"] = ports == null ? TestStart.FreePort() : ports[0];
            start.Environment["GAME_TRANSIT_PORT"] = ports == null ? TestStart.FreePort() : ports[1];
            start.Environment["GAME_WEB_PORT"] = ports == null ? TestStart.FreePort() : ports[2];
            Process host = Process.Start(start);
            host.ErrorDataReceived += (s, e) => { };
            host.BeginErrorReadLine();
            return host;
        }
    }
}
