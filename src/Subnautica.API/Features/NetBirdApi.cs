using System;
using System.Diagnostics;
using System.IO;

namespace Subnautica.API.Features
{
    /// <summary>
    /// The NetBird network client that the game plays over.
    /// </summary>
    public class NetBirdApi
    {
        public static NetBirdApi Instance { get; } = new NetBirdApi();

        /// <summary>
        /// The installer that this launcher started last.
        /// </summary>
        private Process Installer { get; set; }

        public void Refresh()
        {
            Installer?.Refresh();
        }

        public bool IsExists()
        {
            return File.Exists(Paths.GetNetbirdPath("netbird.exe"));
        }

        public bool IsWaitingInstallation()
        {
            return Installer != null && !Installer.HasExited;
        }

        /// <summary>
        /// Runs the downloaded installer silently into the NetBird folder and waits for it.
        /// </summary>
        public void SetupNetbirdWithAdminPerms()
        {
            try
            {
                Installer = Process.Start(new ProcessStartInfo(Paths.GetNetbirdPath("netbird_temp.exe"), $"/S /D={Paths.GetNetbirdPath()}")
                {
                    UseShellExecute = true,
                    Verb = "runas",
                });
                Installer?.WaitForExit();
            }
            catch (Exception ex)
            {
                Log.Error($"NetBirdApi -> SetupNetbirdWithAdminPerms -> {ex.Message}");
            }
        }
    }
}
