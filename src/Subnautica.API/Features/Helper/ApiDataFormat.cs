using System.Collections.Generic;
using System.Linq;

namespace Subnautica.API.Features.Helper
{
    /// <summary>
    /// The server's answer to the launcher page.
    /// </summary>
    public class ApiDataFormat
    {
        public ApiDataResponse Response { get; set; }

        public List<ApiDataDownloadItem> GetDownloadFiles()
        {
            return Response?.Files ?? new List<ApiDataDownloadItem>();
        }

        /// <summary>
        /// The plugins, each with its index in the list.
        /// </summary>
        public List<ApiDataPluginItem> GetPlugins()
        {
            var plugins = Response?.Plugins ?? new List<ApiDataPluginItem>();
            for (int i = 0; i < plugins.Count; i++)
            {
                plugins[i].Index = i;
            }

            return plugins;
        }

        public long GetTotalFileSize()
        {
            return GetDownloadFiles().Sum(q => q.FileSize);
        }
    }

    public class ApiDataResponse
    {
        /// <summary>
        /// The version of the game files.
        /// </summary>
        public string Version { get; set; }

        public string LauncherVersion { get; set; }

        /// <summary>
        /// Language code to name, in the server's order.
        /// </summary>
        public Dictionary<string, string> Languages { get; set; } = new Dictionary<string, string>();

        public List<ApiDataAssetItem> Assets { get; set; } = new List<ApiDataAssetItem>();

        public List<ApiDataDownloadItem> Files { get; set; }

        public List<ApiDataPluginItem> Plugins { get; set; }

        public string GetLanguageByIndex(int index)
        {
            return Languages.ElementAt(index).Key;
        }
    }

    public class ApiDataAssetItem
    {
        public string Path { get; set; }

        public string Url { get; set; }
    }
}
