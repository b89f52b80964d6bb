using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace NorveZa.Tests
{
    /// <summary>
    /// A fresh working folder for one test: the program reads and writes its settings files in
    /// the working folder.
    /// </summary>
    public sealed class WorkFolder : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "norveza-" + Guid.NewGuid().ToString("N"));

        public WorkFolder()
        {
            Directory.CreateDirectory(Path);
            Environment.CurrentDirectory = Path;
        }

        public string File(string name)
        {
            return System.IO.Path.Combine(Path, name);
        }

        /// <summary>
        /// Writes websocketserver.xml with a free loopback port and returns the port.
        /// </summary>
        public int SaveFreePort()
        {
            var port = FreePort();
            new WSSettingsInfo(port).Save();
            return port;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(Path, true);
        }
    }
}
