using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Runs the programs as the README starts them: the server stand-in on a free local port, and the phone host
    /// with typed commands on its input, pointed at that server.
    /// </summary>
    public sealed class Hosts : IDisposable
    {
        static readonly string Root = FindRoot();
        static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name;
        readonly Process server;

        public string ServerAddress { get; }

        public Hosts()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ServerAddress = $"http://127.0.0.1:{port}/";
            server = Start(Program("AirlineServer"), "--urls " + ServerAddress.TrimEnd('/'));
            for (var i = 0; i < 200; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("the server stand-in did not start");
        }

        /// <summary>
        /// Starts the phone host, types each command, quits, and returns all that its screen printed.
        /// </summary>
        public string Phone(params string[] commands) => Launched(null, commands);

        /// <summary>
        /// The same, the app launched with a launch option or link (the phone host's --launch).
        /// </summary>
        public string Launched(string launch, params string[] commands)
        {
            var data = Path.Combine(Path.GetTempPath(), "melnoria-test-" + Guid.NewGuid().ToString("N"));
            using (var phone = Start(Program("PhoneHost"), "--server " + ServerAddress + " --data " + data + (launch == null ? "" : $" --launch \"{launch}\"")))
            {
                var output = phone.StandardOutput.ReadToEndAsync();
                foreach (var command in commands.Concat(new[] { "quit" }))
                    phone.StandardInput.WriteLine(command);
                phone.StandardInput.Close();
                if (!phone.WaitForExit(180000))
                    phone.Kill(true);
                return output.Result;
            }
        }

        public void Dispose()
        {
            if (!server.HasExited)
                server.Kill(true);
            server.Dispose();
        }

        static string Program(string name) =>
            Path.Combine(Root, "stubs", name, "bin", Configuration, "net10.0", name + ".dll");

        static Process Start(string dll, string arguments)
        {
            var info = new ProcessStartInfo("dotnet", $"\"{dll}\" {arguments}")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(dll),
            };
            return Process.Start(info);
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "MelnoRia.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }

    [CollectionDefinition("hosts")]
    public class HostsCollection : ICollectionFixture<Hosts> { }
}
