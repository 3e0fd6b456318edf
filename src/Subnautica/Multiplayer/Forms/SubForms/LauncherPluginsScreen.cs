/*
 * Shows one row per server plugin on a scrolling panel and installs or removes the plugin's file.
 * On load, PluginItemContainer builds each row with this form's install and uninstall handlers.
 * Unreleased plugins go into WaitingPlugins, and the one-second ReleaseTimer refreshes their rows
 * until their time comes. The handlers find their plugin from the clicked button's name and act on
 * the file in the game's Plugins folder.
 */
using Subnautica.API.Features;
using Subnautica.API.Features.Helper;
using Subnautica.Multiplayer.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Subnautica.Multiplayer.Forms.SubForms
{
    public partial class LauncherPluginsScreen : Form
    {
        /// <summary>
        /// Set by the constructor, so GetInstance returns the last screen created, or null before
        /// any.
        /// </summary>
        private static LauncherPluginsScreen Instance { get; set; }

        /// <summary>
        /// Plugins whose release time had not come at the last tick.
        /// </summary>
        private List<ApiDataPluginItem> WaitingPlugins { get; set; } = new List<ApiDataPluginItem>();

        public LauncherPluginsScreen()
        {
            Instance = this;
            InitializeComponent();
        }

        public static LauncherPluginsScreen GetInstance()
        {
            return Instance;
        }

        private void LauncherPluginsScreen_Load(object sender, EventArgs e)
        {
            foreach (var plugin in Settings.Api.GetPlugins())
            {
                var item = PluginItemContainer.CreatePluginItem(plugin, PluginInstall_Click, PluginUninstall_Click);
                if (item == null)
                {
                    continue;
                }

                PluginsPanel.Controls.Add(item);
                PluginItemContainer.ReloadPluginItem(plugin);

                if (!plugin.IsReleased())
                {
                    WaitingPlugins.Add(plugin);
                }
            }

            ReleaseTimer.Start();
        }

        private void ReleaseTimer_Tick(object sender, EventArgs e)
        {
            // Iterates a copy, because removing from the list being enumerated would throw.
            foreach (var plugin in WaitingPlugins.ToList())
            {
                PluginItemContainer.UpdateReleaseTime(plugin);

                if (plugin.IsReleased())
                {
                    WaitingPlugins.Remove(plugin);
                }
            }
        }

        /// <summary>
        /// The sender is the row's button, whose Name ends in the plugin id after its prefix.
        /// </summary>
        private ApiDataPluginItem GetPlugin(object sender)
        {
            // Splitting at the first underscore only keeps later underscores in the id:
            // "btn_my_plugin" gives "my_plugin".
            string uniqueId = ((Control)sender).Name.Split(new[] { '_' }, 2)[1];
            return Settings.Api.GetPlugins().FirstOrDefault(q => q.UniqueId == uniqueId);
        }

        private void PluginInstall_Click(object sender, EventArgs e)
        {
            var plugin = GetPlugin(sender);
            // Unreleased plugins are not installed even if their button is clicked.
            if (plugin == null || !plugin.IsReleased())
            {
                return;
            }

            ((Control)sender).Enabled = false;

            // The download blocks, so it runs on its own thread to keep the form responsive. The
            // row is refreshed whether or not the download succeeded.
            Thread thread = new Thread(() =>
            {
                if (!FileDownloader.DownloadFile(plugin.Url, Paths.GetGamePluginsPath(plugin.FileName)))
                {
                    MessageBox.Show(ZeroLanguage.Get("APP_SERVER_CONNECTION_FAIL"), ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                PluginItemContainer.UpdateReleaseTime(plugin);
            });
            thread.Start();
        }

        private void PluginUninstall_Click(object sender, EventArgs e)
        {
            var plugin = GetPlugin(sender);
            if (plugin == null)
            {
                return;
            }

            // File.Delete does not throw when the file is already gone, so uninstalling twice
            // still just refreshes the row.
            File.Delete(Paths.GetGamePluginsPath(plugin.FileName));
            PluginItemContainer.UpdateReleaseTime(plugin);
        }
    }
}
