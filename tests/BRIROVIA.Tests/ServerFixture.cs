/*
 * Starts the server program under mono as a child process on a loopback port found free, serving a
 * temporary copy of the test data folder. It waits until the port accepts connections, then saves
 * its address into the program's settings. Test classes that take it as a class fixture share one
 * instance and may rewrite files in DataDir. Whatever the server prints is collected in Log. The
 * assembly attribute turns off parallel test runs, since the tests share static settings, the
 * registry and config files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BRIROVIA.Kernel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRIROVIA.Tests
{
    /// <summary>
    /// Runs the server stand-in (stubs/server) on a free loopback port with a fresh copy of its
    /// data, and points the program's ServerUrl and HomeUrl at it.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public readonly string Url;
        public readonly string DataDir;
        readonly Process process;

        public ServerFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // A GUID-named folder per fixture, so tests can edit the copy, such as version.json,
            // without touching the data in the build output.
            DataDir = Path.Combine(Path.GetTempPath(), "brirovia-server-" + Guid.NewGuid().ToString("N"));
            CopyDir(Path.Combine(dir, "data"), DataDir);
            // The test host has no ClientUpdateStatus.ini beside it (local version 0): offer version 0
            // unless a test offers more.
            string version = Path.Combine(DataDir, "version.json");
            File.WriteAllText(version, File.ReadAllText(version).Replace("\"231\"", "\"0\""));
            // Binding to port 0 lets the OS pick a free port. The listener is stopped at once so
            // the server process can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            // The arguments are the port and the data folder. Both paths are quoted so that spaces
            // survive.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "BRIROVIA.Server.exe") + "\" " + port + " \"" + DataDir + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // This handler runs on a background thread while tests read Log, hence the lock, which
            // tests take as well.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (Log) Log.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            // Polls up to 200 times at 50 ms, about 10 s in all. The first successful connect ends
            // the loop; if none succeeds, the constructor carries on regardless.
            for (int i = 0; i < 200; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
            // Saved after the wait, so the program's first request finds the server listening.
            ConfigHelper.SaveAppSetting("ServerUrl", Url);
            ConfigHelper.SaveAppSetting("HomeUrl", Url + "/pages/home.html");
        }

        /// <summary>What the server printed (captcha texts, SMS codes).</summary>
        public readonly System.Text.StringBuilder Log = new System.Text.StringBuilder();

        /// <summary>
        /// Recursive copy. The target is a freshly named folder, so File.Copy meets no existing
        /// file there.
        /// </summary>
        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }

        public void Dispose()
        {
            // Errors are swallowed so that a server that has already exited, or a folder that
            // can't be deleted, doesn't fail teardown.
            try { process.Kill(); } catch { }
            try { Directory.Delete(DataDir, true); } catch { }
        }
    }
}
