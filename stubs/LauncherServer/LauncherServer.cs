// Stand-in for the launcher's server: answers launcher, credits, supporter-key and
// languages/{code}.json on 127.0.0.1, and serves its files under files/. The launcher answer is
// data/launcher.json with each Url, RemoteUrl, Size and FileSize filled from this server's address
// and the real files, and each plugin's ReleaseIn (seconds after the start) made a ReleaseTime.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace LauncherServer
{
    public class LauncherServer
    {
        private readonly HttpListener Listener = new HttpListener();

        private readonly long StartTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        private static string Root => AppDomain.CurrentDomain.BaseDirectory;

        public string Address { get; }

        public LauncherServer(int port)
        {
            Address = $"http://127.0.0.1:{port}/";
            Listener.Prefixes.Add(Address);
        }

        public void Start()
        {
            Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            Listener.Close();
        }

        private static int Main(string[] args)
        {
            var server = new LauncherServer(args.Length > 0 ? int.Parse(args[0]) : 5080);
            server.Start();
            Console.WriteLine($"Launcher server on {server.Address}");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private void Serve()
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

                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                string page = context.Request.Url.AbsolutePath.TrimStart('/');
                byte[] body;
                if (page == "launcher")
                {
                    body = Encoding.UTF8.GetBytes(GetLauncherAnswer());
                }
                else if (page == "credits")
                {
                    body = File.ReadAllBytes(Path.Combine(Root, "data", "credits.json"));
                }
                else if (page == "supporter-key")
                {
                    // A licence check: this stand-in refuses every key.
                    body = Encoding.UTF8.GetBytes("{\"IsError\":true,\"ErrorMessage\":\"APP_PATREON_KEY_INVALID\"}");
                }
                else if (page.StartsWith("languages/") || page.StartsWith("files/"))
                {
                    string path = page.StartsWith("files/") ? GetFilePath(page.Substring(6)) : Path.Combine(Root, "data", page);
                    if (path == null || !File.Exists(path))
                    {
                        response.StatusCode = 404;
                        return;
                    }

                    body = File.ReadAllBytes(path);
                }
                else
                {
                    response.StatusCode = 404;
                    return;
                }

                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        /// <summary>
        /// A served file lies in this server's folder; a path that leaves it gives null.
        /// </summary>
        private static string GetFilePath(string file)
        {
            string path = Path.GetFullPath(Path.Combine(Root, Uri.UnescapeDataString(file)));
            return path.StartsWith(Path.GetFullPath(Root)) ? path : null;
        }

        private string GetFileUrl(JToken item)
        {
            return $"{Address}files/{item["File"]}";
        }

        private static long GetFileSize(JToken item)
        {
            return new FileInfo(GetFilePath(item["File"].ToString())).Length;
        }

        private string GetLauncherAnswer()
        {
            var answer = JObject.Parse(File.ReadAllText(Path.Combine(Root, "data", "launcher.json")));
            var data = answer["Response"];
            foreach (var asset in data["Assets"])
            {
                asset["Url"] = GetFileUrl(asset);
            }

            foreach (var file in data["Files"])
            {
                file["RemoteUrl"] = GetFileUrl(file);
                file["FileSize"] = GetFileSize(file);
            }

            foreach (var plugin in data["Plugins"])
            {
                plugin["Url"] = GetFileUrl(plugin);
                plugin["ReleaseTime"] = StartTime + (long)plugin["ReleaseIn"];
                foreach (var asset in plugin["Assets"])
                {
                    asset["Url"] = GetFileUrl(asset);
                    asset["Size"] = GetFileSize(asset);
                }
            }

            return answer.ToString();
        }
    }
}
