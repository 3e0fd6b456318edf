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
    public abstract class LauncherTest : IDisposable
    {
        protected static readonly LauncherServer.LauncherServer Server = StartServer();

        protected string Data { get; }

        /// <summary>
        /// Set once the UI thread runs; tests that use no window leave it unstarted.
        /// </summary>
        public static bool IsUiStarted { get; set; }

        protected LauncherTest()
        {
            Data = Path.Combine(Path.GetTempPath(), "subnautica-tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Data);
            Environment.SetEnvironmentVariable("LAUNCHER_API_URL", Server.Address);
            Settings.LauncherVersion = "1.0.0";
            Settings.Api = null;
            foreach (string key in new[] { @"SOFTWARE\Valve\Steam", @"SOFTWARE\Epic Games\EpicGamesLauncher" })
            {
                // Mono's registry throws for a key whose folder is gone even when told not to.
                if (Registry.LocalMachine.OpenSubKey(key) != null)
                {
                    Registry.LocalMachine.DeleteSubKeyTree(key);
                }
            }
        }

        /// <summary>
        /// Hides the test's windows, which can't be closed: closing the launcher's kills the process.
        /// </summary>
        public void Dispose()
        {
            if (!IsUiStarted)
            {
                return;
            }

            Ui.Run(() =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(q => q.TopLevel).ToList())
                {
                    form.Hide();
                }
            });
        }

        /// <summary>
        /// Lays out the Steam client in the test's folder with the registry values it leaves, and
        /// the game stand-in where Steam looks for it, beside the launcher.
        /// </summary>
        protected void SetSteam(bool running)
        {
            string steam = Path.Combine(Data, "Steam");
            Directory.CreateDirectory(steam);
            File.WriteAllText(Path.Combine(steam, "steam.exe"), "steam");
            File.WriteAllText(Path.Combine(steam, "steamclient.dll"), "steamclient");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Valve\Steam", "InstallPath", steam);
            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Valve\Steam\ActiveProcess", "ActiveUser", running ? 1 : 0);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SubnauticaZero.exe"), new Multiplayer.Platforms.Steam().GetGamePath(), true);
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
            Exception failure = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                try
                {
                    host = new Form();
                    IntPtr handle = host.Handle;
                    // Mono's drawing fails now and then on a window that another thread just
                    // changed; such an error is printed, not left to end the test run.
                    Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }

                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            if (failure != null)
            {
                throw new InvalidOperationException("The UI thread did not start.", failure);
            }

            LauncherTest.IsUiStarted = true;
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

        /// <summary>
        /// Creates a form on the UI thread and shows it, which runs its Load handler.
        /// </summary>
        public static T Show<T>() where T : Form, new()
        {
            return Run(() =>
            {
                var form = new T();
                form.Show();
                return form;
            });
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
        /// Waits for a message box, closes it on its own thread and gives its title and text as
        /// "title: text".
        /// </summary>
        public static string CloseMessageBox()
        {
            // The box draws on its own thread; polling it from here leaves the UI thread quiet.
            Form box = null;
            var end = DateTime.Now.AddSeconds(60);
            while ((box = OpenForms().FirstOrDefault(q => q.GetType().Name == "MessageBoxForm")) == null && DateTime.Now < end)
            {
                Thread.Sleep(100);
            }

            string message = (string)box.Invoke(new Func<string>(() =>
            {
                string text = $"{box.Text}: {Field<string>(box, "msgbox_text")}";
                box.Close();
                return text;
            }));
            while (OpenForms().Contains(box))
            {
                Thread.Sleep(100);
            }

            return message;
        }

        /// <summary>
        /// The open forms; a message box's thread may change the list while it is read.
        /// </summary>
        private static Form[] OpenForms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }
    }
}
