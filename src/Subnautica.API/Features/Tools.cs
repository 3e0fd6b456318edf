/*
 * Gathers the launcher's small services: the saved language and supporter key, version and author
 * text, image loading, and the calls to the server. Every server call goes through Request, which
 * appends a page to Settings.ApiUrl and throws on network errors. Each public caller catches those
 * errors and turns them into a VersionType or an error result. CheckLauncherVersion also fills
 * Settings.Api, the held server answer that the plugins screen reads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using Subnautica.API.Enums;
using Subnautica.API.Extensions;
using Subnautica.API.Features.Helper;

namespace Subnautica.API.Features
{
    public static class Tools
    {
        private static string LanguageKeyPath => Path.Combine(Paths.GetLauncherApplicationPath(), "language.key");

        public static string GetLanguage()
        {
            string code = File.Exists(LanguageKeyPath) ? File.ReadAllText(LanguageKeyPath).Trim() : null;
            // A missing, empty or blank language.key gives "en".
            return code.IsNull() ? "en" : code;
        }

        public static void SaveLanguageKey(string code)
        {
            Directory.CreateDirectory(Paths.GetLauncherApplicationPath());
            File.WriteAllText(LanguageKeyPath, code);
        }

        public static string GetLauncherVersion(bool isText)
        {
            return isText ? $"v{Settings.LauncherVersion}" : Settings.LauncherVersion;
        }

        public static string GetLauncherAuthor(bool isText)
        {
            string company = Assembly.GetEntryAssembly()?.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "";
            return isText ? $"© {company}" : company;
        }

        public static VersionType CheckCreditsPage()
        {
            try
            {
                // Only checks that the page answers with non-blank text; its content is not used.
                return Request("credits").IsNull() ? VersionType.EmptyContent : VersionType.NewVersionNotFound;
            }
            catch (Exception ex)
            {
                Log.Error($"Tools -> CheckCreditsPage -> {ex.Message}");
                return VersionType.ExceptionError;
            }
        }

        /// <summary>
        /// Asks the server's launcher page when no answer is held yet or when forced, and compares
        /// its launcher version with this one.
        /// </summary>
        public static VersionType CheckLauncherVersion(bool isForce = false)
        {
            // The server is asked only when no answer is held or isForce is set; otherwise the
            // held answer is compared again without a request.
            if (Settings.Api == null || isForce)
            {
                string content;
                try
                {
                    // The saved supporter key is sent URL-escaped, and is empty when there is
                    // none.
                    content = Request($"launcher?key={GetSupporterKey(true)}");
                }
                catch (Exception ex)
                {
                    Log.Error($"Tools -> CheckLauncherVersion -> {ex.Message}");
                    return VersionType.ExceptionError;
                }

                if (content.IsNull())
                {
                    return VersionType.EmptyContent;
                }

                try
                {
                    var api = JsonConvert.DeserializeObject<ApiDataFormat>(content);
                    if (api?.Response == null)
                    {
                        return VersionType.SerializeError;
                    }

                    // Settings.Api is replaced only by a parsed answer with a Response. A failed
                    // forced check therefore keeps the previous answer and returns its error.
                    Settings.Api = api;
                }
                catch (Exception ex)
                {
                    Log.Error($"Tools -> CheckLauncherVersion -> {ex.Message}");
                    return VersionType.SerializeError;
                }
            }

            return CheckVersion(Settings.LauncherVersion, Settings.Api.Response.LauncherVersion) ? VersionType.NewVersionFound : VersionType.NewVersionNotFound;
        }

        /// <summary>
        /// True when latest is a higher dotted version than current. A suffix after '+' or '-' is
        /// ignored.
        /// </summary>
        public static bool CheckVersion(string current, string latest)
        {
            int[] currentParts = ParseVersion(current);
            int[] latestParts = ParseVersion(latest);
            // Missing parts count as 0, so "1.2" against "1.2.0" is equal and gives false. "1.2"
            // against "1.10" compares 2 with 10 as numbers and gives true.
            for (int i = 0; i < Math.Max(currentParts.Length, latestParts.Length); i++)
            {
                int currentPart = i < currentParts.Length ? currentParts[i] : 0;
                int latestPart = i < latestParts.Length ? latestParts[i] : 0;
                if (currentPart != latestPart)
                {
                    return latestPart > currentPart;
                }
            }

            return false;
        }

        private static int[] ParseVersion(string version)
        {
            // "1.4.0-beta" and "1.4.0+7" both become [1, 4, 0], null becomes [0], and a part that
            // is not a number counts as 0.
            return (version ?? "").Split('+', '-')[0].Split('.').Select(q => int.TryParse(q.Trim(), out var part) ? part : 0).ToArray();
        }

        public static double CalculateThousandToPercent(int value)
        {
            // Turns a value out of 1000 into a percent: 750 gives 75.0.
            return value / 10.0;
        }

        public static Image GetImage(Image image, int width, int height)
        {
            return image == null ? null : new Bitmap(image, width, height);
        }

        public static Image GetImage(string path, int width, int height)
        {
            if (path.IsNull() || !File.Exists(path))
            {
                return null;
            }

            // The file is read into memory, so it is not held open. The scaled Bitmap is a
            // separate image, so the loaded one can be disposed here.
            using (var image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
            {
                return GetImage(image, width, height);
            }
        }

        public static string GetSupporterKey(bool isUrlEncoded)
        {
            string path = Paths.GetSupporterKeyPath();
            string key = File.Exists(path) ? File.ReadAllText(path).Trim() : "";
            return isUrlEncoded ? Uri.EscapeDataString(key) : key;
        }

        public static ApiCheckSupporterKeyDataFormat CheckSupporterKey(string key)
        {
            try
            {
                var result = JsonConvert.DeserializeObject<ApiCheckSupporterKeyDataFormat>(Request($"supporter-key?key={Uri.EscapeDataString(key)}"));
                if (result != null)
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"Tools -> CheckSupporterKey -> {ex.Message}");
            }

            // A failed request, a parse error or a null answer all end here. Callers always get a
            // result, carrying the language key for a failed connection.
            return new ApiCheckSupporterKeyDataFormat { IsError = true, ErrorMessage = "APP_SERVER_CONNECTION_FAIL" };
        }

        private static string Request(string page)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // ApiUrl always ends in a slash, so the page is appended directly and may carry
                // its own query string; the body is decoded as UTF-8.
                return client.DownloadString(Settings.ApiUrl + page);
            }
        }
    }
}
