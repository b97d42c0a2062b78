/*
 * Starts the server executable under mono on a free loopback port with a fresh data folder. It
 * waits for the first output line, then points the client at the server by setting the domain
 * through XYConfigurationManager. The Domain value that was in the ini beforehand is written back
 * in Dispose, which also kills the process and deletes the data folder. ServerCollection makes
 * xUnit share one instance across every class in the "Server" collection, and SignIn logs a test
 * user in for tests that need a profile.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Authen;
using Authen.RESTAPI;
using Authen.V2;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the stand-in server (stubs/Server) on a free port with fresh data, and points the
    /// client at it through the [Product] Domain value of the ini that XYConfigurationManager reads.
    /// The old value is put back and the server stopped afterwards.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        private readonly Process server;

        private readonly IniFileHandler ini;

        private readonly string previousDomain;

        public string Domain { get; }

        public string Data { get; }

        public ServerFixture()
        {
            ini = new IniFileHandler(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"welneza\AlviLio.ini"));
            // Read before SetDomain changes it, so Dispose can write the old value back.
            previousDomain = ini.Read("Product", "Domain");

            // Port 0 lets the operating system pick a free port. The listener is stopped straight
            // away so that the server process can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Data = Path.Combine(Path.GetTempPath(), "server-test-" + port);
            // The folder is named after the port; anything left there from an earlier run is
            // deleted so the server starts from fresh data.
            if (Directory.Exists(Data)) Directory.Delete(Data, true);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe");
            server = new Process { StartInfo = new ProcessStartInfo("mono", $"\"{exe}\" {port} \"{Data}\"") { UseShellExecute = false, RedirectStandardOutput = true } };
            var listening = new ManualResetEventSlim();
            // Any output line counts as the sign that the server is listening.
            server.OutputDataReceived += (s, e) => listening.Set();
            server.Start();
            server.BeginOutputReadLine();
            // Waits up to 30 seconds, then kills the process and fails the fixture.
            if (!listening.Wait(30000))
            {
                server.Kill();
                throw new TimeoutException("the stand-in server did not start");
            }

            Domain = "http://127.0.0.1:" + port;
            XYConfigurationManager.Instance.SetDomain(Domain);
        }

        /// <summary>Signs 张三 in as DesignMan's SignIn does: token, API root, profile.</summary>
        public static void SignIn()
        {
            string failMsg = string.Empty;
            Assert.True(ServerArgs.Login4DesiginMan("zhangsan@example.com", "sheji2024", out LoginUserResponse response, ref failMsg));
            Assert.True(Cmds.GetRoot(response.Token));
            Cmds.GetUser4DesignMan(response, "zhangsan@example.com", ServerArgs.Encrypt("sheji2024"));
        }

        public void Dispose()
        {
            // The old domain is written back first, so the ini is restored even if stopping the
            // process throws.
            ini.Write("Product", "Domain", previousDomain);
            server.Kill();
            server.WaitForExit();
            Directory.Delete(Data, true);
        }
    }

    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
