using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ElraLix.Mobile.CampaignProxy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElraLix.Mobile.Tests
{
    /// <summary>
    /// The app on the device stand-in, against a proxy stand-in of its own on a free port of 127.0.0.1, started
    /// on the data file (optionally changed) and pointed at by ELRALIX_PROXY_URL.
    /// </summary>
    public abstract class Phone : IDisposable
    {
        readonly HttpListener proxy;

        protected Phone(Func<string, string> changeData = null)
        {
            string data = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json"));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, changeData == null ? data : changeData(data));
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            proxy = Program.Start(port, file);
            ProxyUrl = "http://127.0.0.1:" + port + "/";
            Environment.SetEnvironmentVariable("ELRALIX_PROXY_URL", ProxyUrl);
        }

        protected string ProxyUrl { get; }

        /// <summary>Opens the freshly installed app; answers its screen.</summary>
        protected static string Open()
        {
            return Checked(Device.Device.Open());
        }

        /// <summary>Carries out the commands one after the other; answers the last screen.</summary>
        protected static string Run(params string[] commands)
        {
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

        static string Checked(string screen)
        {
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
