namespace Subnautica.API.Features.Helper
{
    /// <summary>
    /// A game file to download. LocalPath is relative to the launcher's game folder.
    /// </summary>
    public class ApiDataDownloadItem
    {
        public string RemoteUrl { get; set; }

        public string LocalPath { get; set; }

        public long FileSize { get; set; }

        public bool CheckVersion { get; set; }

        /// <summary>
        /// A mark for special files; "netbird" marks the NetBird installer.
        /// </summary>
        public string TempName { get; set; }

        public string CurrentVersion { get; set; }
    }
}
