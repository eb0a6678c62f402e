using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AVLPlus.Tests
{
    /// <summary>
    /// Starts the stand-in web service (stubs/AvlService) on a free port of 127.0.0.1 with its data file,
    /// and gives each test a fresh working folder (the program writes its store and reads ..\avlplus.ini there).
    /// </summary>
    public class StandInService : IDisposable
    {
        public readonly string Url;
        readonly Process server;

        public StandInService()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string dir = AppDomain.CurrentDomain.BaseDirectory;
            server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"",
                Path.Combine(dir, "AvlService.exe"), port, Path.Combine(dir, "data.xml")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();

            Url = "http://127.0.0.1:" + port + "/";
            for (int i = 0; ; i++)
            {
                try
                {
                    using (new WebClient().OpenRead(Url)) { }
                    break;
                }
                catch (WebException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>A new empty folder, made the current directory, with its own sub folder for the program.</summary>
        public static string NewWorkDir()
        {
            string root = Path.Combine(Path.GetTempPath(), "avlplus-tests", Guid.NewGuid().ToString("N"));
            string app = Path.Combine(root, "app");
            Directory.CreateDirectory(app);
            Directory.SetCurrentDirectory(app);
            return app;
        }

        public void Dispose()
        {
            if (!server.HasExited) server.Kill();
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<StandInService> { }
}
