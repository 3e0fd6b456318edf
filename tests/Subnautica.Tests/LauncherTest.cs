using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Subnautica.API.Features;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Subnautica.Tests
{
    /// <summary>
    /// A test's surroundings: an application-data folder of its own, the server stand-in on
    /// 127.0.0.1 and the netsh stand-in first on PATH.
    /// </summary>
    public abstract class LauncherTest
    {
        protected static readonly LauncherServer.LauncherServer Server = StartServer();

        protected string Data { get; }

        protected LauncherTest()
        {
            Data = Path.Combine(Path.GetTempPath(), "subnautica-tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Data);
            Environment.SetEnvironmentVariable("LAUNCHER_API_URL", Server.Address);
            Settings.LauncherVersion = "1.0.0";
            Settings.Api = null;
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Valve\Steam", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Epic Games\EpicGamesLauncher", false);
        }

        /// <summary>
        /// Lays out the Steam client in the test's folder with the registry values it leaves.
        /// </summary>
        protected void SetSteam(bool running)
        {
            string steam = Path.Combine(Data, "Steam");
            Directory.CreateDirectory(steam);
            File.WriteAllText(Path.Combine(steam, "steam.exe"), "steam");
            File.WriteAllText(Path.Combine(steam, "steamclient.dll"), "steamclient");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Valve\Steam", "InstallPath", steam);
            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Valve\Steam\ActiveProcess", "ActiveUser", running ? 1 : 0);
        }

        private static LauncherServer.LauncherServer StartServer()
        {
            Directory.CreateDirectory(Environment.GetEnvironmentVariable("HOME"));
            string netsh = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "netsh");
            Environment.SetEnvironmentVariable("PATH", netsh + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            var server = new LauncherServer.LauncherServer(FreePort());
            server.Start();
            return server;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Brings the launcher to the state its start leaves: folders, language and server answer.
        /// </summary>
        protected static void LoadLauncherState()
        {
            Directory.CreateDirectory(Paths.GetLauncherLanguagePath());
            Assert.True(ZeroLanguage.LoadLanguage("en"));
            Assert.Equal(default, Tools.CheckLauncherVersion(true));
        }
    }

    /// <summary>
    /// A listener on 127.0.0.1 that gives every request the same answer and counts them.
    /// </summary>
    public sealed class FixedAnswerServer : IDisposable
    {
        private readonly HttpListener Listener = new HttpListener();

        public string Address { get; } = $"http://127.0.0.1:{LauncherTest.FreePort()}/";

        public string Answer { get; set; } = "";

        public int Requests;

        public FixedAnswerServer()
        {
            Listener.Prefixes.Add(Address);
            Listener.Start();
            new Thread(() =>
            {
                while (Listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = Listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    Interlocked.Increment(ref Requests);
                    byte[] body = Encoding.UTF8.GetBytes(Answer);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            Listener.Close();
        }
    }

    /// <summary>
    /// One UI thread with a message loop for every form of the tests, as the launcher has.
    /// </summary>
    public static class Ui
    {
        private static readonly Form Host = StartHost();

        private static Form StartHost()
        {
            Form host = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                host = new Form();
                IntPtr handle = host.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return host;
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)Host.Invoke(func);
        }

        public static void Run(Action action)
        {
            Host.Invoke(action);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return Run(() => (T)parent.Controls.Find(name, true).Single());
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("The launcher did not reach the awaited state.");
                }

                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits for a message box, closes it and gives its title and text as "title: text".
        /// </summary>
        public static string CloseMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(q => q.GetType().Name == "MessageBoxForm")) != null);
            string text = Field<string>(box, "msgbox_text");
            string title = box.Text;
            box.Invoke(new Action(box.Close));
            return $"{title}: {text}";
        }
    }
}
