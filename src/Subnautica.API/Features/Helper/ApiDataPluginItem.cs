using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Subnautica.API.Features.Helper
{
    public class ApiDataPluginItem
    {
        public string UniqueId { get; set; }

        /// <summary>
        /// The position in the server's list, set by GetPlugins.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Prefix of the language keys of the plugin's name and description.
        /// </summary>
        public string LanguageCode { get; set; }

        public string Author { get; set; }

        public int Downloads { get; set; }

        public bool IsServer { get; set; }

        /// <summary>
        /// Release time in UTC Unix seconds.
        /// </summary>
        public long ReleaseTime { get; set; }

        public string Url { get; set; }

        public string FileName { get; set; }

        public List<ApiDataPluginAsset> Assets { get; set; } = new List<ApiDataPluginAsset>();

        public bool IsServerPlugin()
        {
            return IsServer;
        }

        public bool IsReleased()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds() >= ReleaseTime;
        }

        /// <summary>
        /// The time left until release, as "hh:mm:ss" with the days in front when there are any.
        /// </summary>
        public string GetLeftReleaseTime()
        {
            var left = TimeSpan.FromSeconds(Math.Max(0, ReleaseTime - DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
            return left.Days > 0 ? $"{left.Days}d {left:hh\\:mm\\:ss}" : $"{left:hh\\:mm\\:ss}";
        }

        public bool IsInstalled()
        {
            return File.Exists(Paths.GetGamePluginsPath(FileName));
        }

        public string GetIconPath()
        {
            return Assets.FirstOrDefault()?.FinalPath;
        }
    }

    public class ApiDataPluginAsset
    {
        public string Url { get; set; }

        public long Size { get; set; }

        /// <summary>
        /// Where the asset is kept, in the plugin downloads folder under the name that its URL ends in.
        /// </summary>
        public string FinalPath => Paths.GetGamePluginDownloadsPath(Path.GetFileName(new Uri(Url).LocalPath));
    }
}
