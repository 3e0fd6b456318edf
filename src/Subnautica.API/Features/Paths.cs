/*
 * Builds every path the launcher uses from one root in the roaming application-data folder. Under
 * Subnautica.Multiplayer/Subnautica, a Launcher folder holds logs, languages, slider images, temp
 * files and the supporter key. A Game folder holds core files, dependencies, plugins, plugin
 * downloads, game logs, NetBird and saves. Each getter builds on the one above it, so changing the
 * root moves everything. Nothing here creates folders or checks that they exist.
 */
using System;
using System.IO;

namespace Subnautica.API.Features
{
    /// <summary>
    /// Folders of the launcher under the user's application-data folder. A file that is null or
    /// empty gives the folder itself.
    /// </summary>
    public static class Paths
    {
        /// <summary>
        /// The platform's separator, '\' on Windows, used to end folder paths.
        /// </summary>
        public static char DS { get; } = Path.DirectorySeparatorChar;

        public static string GetLauncherRootPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Subnautica.Multiplayer");
        }

        public static string GetLauncherSubnauticaPath()
        {
            return Path.Combine(GetLauncherRootPath(), "Subnautica");
        }

        public static string GetLauncherApplicationPath()
        {
            return Path.Combine(GetLauncherSubnauticaPath(), "Launcher");
        }

        public static string GetLauncherLogPath(string file = null)
        {
            return Combine(GetLauncherApplicationPath(), "Logs", file);
        }

        public static string GetLauncherLanguagePath(string file = null)
        {
            return Combine(GetLauncherApplicationPath(), "Languages", file);
        }

        public static string GetSliderImagePath(string file = null)
        {
            return Combine(GetLauncherApplicationPath(), "Slider", file);
        }

        public static string GetLauncherTempPath(string file = null)
        {
            return Combine(GetLauncherApplicationPath(), "Temp", file);
        }

        public static string GetSupporterKeyPath()
        {
            return Path.Combine(GetLauncherApplicationPath(), "supporter.key");
        }

        public static string GetLauncherGamePath(string file = null, bool isFolder = false)
        {
            string path = Combine(GetLauncherSubnauticaPath(), "Game", file);
            // With isFolder the result ends in exactly one separator: both ".../Game" and
            // ".../Game\" become ".../Game\" on Windows.
            return isFolder ? path.TrimEnd(DS) + DS : path;
        }

        public static string GetLauncherGameCorePath(string file = null)
        {
            return Combine(GetLauncherGamePath(), "Core", file);
        }

        public static string GetGameDependenciesPath()
        {
            return Path.Combine(GetLauncherGamePath(), "Dependencies");
        }

        public static string GetGamePluginsPath(string file = null)
        {
            return Combine(GetLauncherGamePath(), "Plugins", file);
        }

        public static string GetGamePluginDownloadsPath(string file = null)
        {
            return Combine(GetLauncherGamePath(), "PluginDownloads", file);
        }

        public static string GetGameLogsPath()
        {
            return Path.Combine(GetLauncherGamePath(), "Logs");
        }

        public static string GetNetbirdPath(string file = null)
        {
            return Combine(GetLauncherGamePath(), "Netbird", file);
        }

        public static string GetMultiplayerSavePath(string serverId, string file)
        {
            // Combining with an empty folder leaves the path unchanged. This gives
            // Saves/serverId/file, or the Saves/serverId folder when file is null or empty.
            return Combine(Combine(GetLauncherGamePath(), "Saves", serverId), "", file);
        }

        private static string Combine(string root, string folder, string file)
        {
            string path = Path.Combine(root, folder);
            // As with Path.Combine, an absolute file name replaces the folder part entirely.
            return string.IsNullOrEmpty(file) ? path : Path.Combine(path, file);
        }
    }
}
