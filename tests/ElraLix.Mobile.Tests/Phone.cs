using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ElraLix.Mobile.CampaignProxy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElraLix.Mobile.Tests
{
    /// <summary>
    /// The app on the device stand-in, against a proxy stand-in of its own on a free port of 127.0.0.1, started
    /// on the data file and pointed at by ELRALIX_PROXY_URL.
    /// </summary>
    public abstract class Phone : IDisposable
    {
        HttpListener proxy;

        protected Phone()
        {
            // Every test starts with a proxy on the unchanged data.
            ChangeData(data => data);
        }

        protected string ProxyUrl { get; private set; }

        /// <summary>Starts the proxy anew on the data file as the change leaves it.</summary>
        protected void ChangeData(Func<string, string> change)
        {
            // Only one proxy runs at a time. A new port is taken on each start.
            proxy?.Close();
            // Each start writes its own temporary copy, so the data.json beside the tests is never
            // changed.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, change(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json"))));
            int port = FreePort();
            proxy = Program.Start(port, file);
            ProxyUrl = "http://127.0.0.1:" + port + "/";
            // The variable is process-wide, which is why the assembly turns off parallel tests and
            // Dispose clears it.
            Environment.SetEnvironmentVariable("ELRALIX_PROXY_URL", ProxyUrl);
        }

        protected static int FreePort()
        {
            // Port 0 lets the system choose a free port. It is released at once, so it is only
            // likely to stay free.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        /// <summary>Opens the freshly installed app; answers its screen.</summary>
        protected static string Open()
        {
            return Checked(Device.Device.Open());
        }

        /// <summary>Carries out the commands one after the other; answers the last screen.</summary>
        protected static string Run(params string[] commands)
        {
            // With no commands the answer is null.
            string screen = null;
            foreach (string command in commands)
                screen = Checked(Device.Device.Run(command));
            return screen;
        }

        protected static string SignIn()
        {
            Open();
            return Run("type txtTeamUsername equipe-nord", "type txtLogin agent", "type txtPassword secret", "click btnLogin");
        }

        /// <summary>The lines of one row of the screen's list.</summary>
        protected static string Row(string screen, int row)
        {
            string[] lines = screen.Split('\n');
            // A row starts at the line "  [n]" and takes the following lines indented four spaces.
            // With no such row, IndexOf gives -1 and the scan starts at the top.
            return string.Join("\n", lines.Skip(Array.IndexOf(lines, "  [" + row + "]") + 1).TakeWhile(l => l.StartsWith("    ")));
        }

        static string Checked(string screen)
        {
            // Every screen the helpers return fails the test on a crash or a refused command.
            Assert.DoesNotContain("crash:", screen);
            Assert.DoesNotContain("refused:", screen);
            return screen;
        }

        public void Dispose()
        {
            proxy.Close();
            Environment.SetEnvironmentVariable("ELRALIX_PROXY_URL", null);
        }
    }
}
