using System;
using Subnautica.API.Features.Helper;

namespace Subnautica.API.Features
{
    public static class Settings
    {
        public static bool IsAppLog { get; set; } = false;

        public static string LauncherVersion { get; set; }

        /// <summary>
        /// The last answer of the server's launcher page.
        /// </summary>
        public static ApiDataFormat Api { get; set; }

        /// <summary>
        /// The server's base address, ending in a slash.
        /// </summary>
        public static string ApiUrl
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("LAUNCHER_API_URL");
                if (string.IsNullOrWhiteSpace(url))
                {
                    url = "https://api.launcher.example/";
                }

                return url.EndsWith("/") ? url : url + "/";
            }
        }
    }
}
