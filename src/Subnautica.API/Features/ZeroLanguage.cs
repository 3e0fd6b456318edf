using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Subnautica.API.Features
{
    /// <summary>
    /// The launcher's texts, read from a language file of key to text.
    /// </summary>
    public static class ZeroLanguage
    {
        private static Dictionary<string, string> Texts { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Reads the language file, downloading it from the server first where it is missing.
        /// </summary>
        public static bool LoadLanguage(string code)
        {
            string path = Paths.GetLauncherLanguagePath(code + ".json");
            if (!File.Exists(path) && !FileDownloader.DownloadFile($"{Settings.ApiUrl}languages/{code}.json", path))
            {
                return false;
            }

            try
            {
                var texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path));
                if (texts == null)
                {
                    return false;
                }

                Texts = texts;
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"ZeroLanguage -> LoadLanguage -> {code}: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// The text of a key, or the key itself when there is none.
        /// </summary>
        public static string Get(string key)
        {
            if (key != null && Texts.TryGetValue(key, out var text))
            {
                return text;
            }

            return key;
        }

        public static string LauncherDownloading(string name)
        {
            return Get("APP_LAUNCHER_DOWNLOADING").Replace("{file}", name);
        }
    }
}
