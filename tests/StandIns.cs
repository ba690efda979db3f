// Starts the stand-ins in stubs/ (SQL Server, web host) for the tests: each runs as its own mono
// process on a free port of 127.0.0.1 and is ready once it prints "listening on 127.0.0.1:<port>".
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    public static class StandIns
    {
        #region Stand-in processes
        /// <summary>SQL Server stand-in on a free port; <paramref name="dataFile"/> null = its own data.txt.</summary>
        public static Process StartSql(out int port, string dataFile = null)
        {
            port = FreePort();
            return Start(Path.Combine(StubsFolder, "SqlServerStandIn", "bin", "Debug", "net48", "SqlServerStandIn.exe"),
                port + (dataFile == null ? "" : " \"" + dataFile + "\""));
        }

        /// <summary>Web stand-in for www.downloads.example on a free port, serving <paramref name="folder"/>
        /// and writing the updater's parameter file there (sqlHost "host" or "host,port").</summary>
        public static Process StartWeb(string folder, string sqlHost, string database, string user, string password, out int port)
        {
            port = FreePort();
            return Start(Path.Combine(StubsFolder, "WebStandIn", "bin", "Debug", "net48", "WebStandIn.exe"),
                port + " \"" + folder + "\" \"" + sqlHost + "\" \"" + database + "\" \"" + user + "\" \"" + password + "\"");
        }

        /// <summary>A port of 127.0.0.1 that nothing listens on.</summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static Process Start(string exe, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;

            ManualResetEvent ready = new ManualResetEvent(false);
            Process process = new Process();
            process.StartInfo = startInfo;
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("listening on 127.0.0.1:")) ready.Set(); };
            process.ErrorDataReceived += (s, e) => { };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            if (!ready.WaitOne(TimeSpan.FromSeconds(30)))
            {
                Stop(process);
                throw new InvalidOperationException("stand-in did not start: " + exe + " " + arguments);
            }
            return process;
        }

        public static void Stop(Process process)
        {
            if (process == null) return;
            try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
            process.Dispose();
        }

        private static string StubsFolder
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                    dir = dir.Parent;
                if (dir == null)
                    throw new DirectoryNotFoundException("stubs/ not found above " + AppDomain.CurrentDomain.BaseDirectory);
                return Path.Combine(dir.FullName, "stubs");
            }
        }
        #endregion
    }
}
