/*
 * Checks the main LauncherScreen's navigation tabs, tray minimizing and the plugins page.
 * SelectTab sets the tab index on the UI thread, and most reads of controls are wrapped in Ui.Run
 * in the same way. The plugins test waits on conditions rather than asserting at once, because
 * rows and install states cannot be assumed ready when the tab opens.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Subnautica.API.Features;
using Subnautica.Multiplayer;
using Subnautica.Multiplayer.Forms.SubForms;
using Xunit;

namespace Subnautica.Tests
{
    public class WindowTests : LauncherTest
    {
        private readonly LauncherScreen Main;

        public WindowTests()
        {
            LoadLauncherState();
            Main = Ui.Show<LauncherScreen>();
        }

        private void SelectTab(int index)
        {
            var tabs = Ui.Find<TabControl>(Main, "NavigationTabSelector");
            Ui.Run(() => tabs.SelectedIndex = index);
        }

        [Fact]
        public void EachTabOpensItsPage()
        {
            SelectTab(1);
            // Tab 1 hosts the supporter key screen in its page, and leaving tab 0 hides the Play
            // button.
            Assert.True(Ui.Run(() => Ui.Find<TabControl>(Main, "NavigationTabSelector").TabPages[1].Controls.OfType<LauncherPatreonScreen>().Single().Visible));
            Assert.False(Ui.Run(() => Ui.Find<Button>(Main, "PlayBtn").Visible));

            SelectTab(2);
            Assert.True(Ui.Run(() => Ui.Find<TabControl>(Main, "NavigationTabSelector").TabPages[2].Controls.OfType<LauncherPluginsScreen>().Single().Visible));

            SelectTab(3);
            // Tab 3's folder screen sits in SettingsSubFormPanel, not in the tab page, so it is
            // looked up there.
            Assert.True(Ui.Run(() => Ui.Find<Panel>(Main, "SettingsSubFormPanel").Controls.OfType<LauncherFolderScreen>().Single().Visible));

            SelectTab(0);
            Assert.True(Ui.Run(() => Ui.Find<Button>(Main, "PlayBtn").Visible));
        }

        [Fact]
        public void MinimizingHidesTheWindowToTheTrayAndShowBringsItBack()
        {
            // Without a window manager under Xvfb a window can't be minimized, so the test runs what
            // the Resize handler runs for a minimized window.
            var tray = Ui.Field<NotifyIcon>(Main, "TrayNotifyIcon");
            Ui.Run(() => typeof(LauncherScreen).GetMethod("FormMinimize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, null));
            Ui.WaitFor(() => !Main.Visible && tray.Visible);

            // The tray menu's Show item must restore the window in the Normal state and hide the
            // tray icon again.
            Ui.Run(() => Ui.Field<ToolStripMenuItem>(Main, "TrayNotifyIconContextMenu_Show").PerformClick());
            Ui.WaitFor(() => Main.Visible);
            Assert.Equal(FormWindowState.Normal, Ui.Run(() => Main.WindowState));
            Assert.False(tray.Visible);
        }

        [Fact]
        public void PluginsTabListsThePluginsAndInstallsAndUninstallsOne()
        {
            SelectTab(2);
            var screen = LauncherPluginsScreen.GetInstance();
            // Two rows are expected, one for each listed plugin, and their control names end in
            // the plugin id.
            Ui.WaitFor(() => screen.PluginsPanel.Controls.Count == 2);
            Assert.Equal("Map Markers", Ui.Find<Label>(screen, "Name_map-markers").Text);
            Assert.Equal("Server Backup", Ui.Find<Label>(screen, "Name_server-backup").Text);
            // A wait time containing a colon appears for server-backup, whose download button
            // stays hidden.
            Ui.WaitFor(() => Ui.Find<Label>(screen, "WaitTimeText_server-backup").Text.Contains(":"));
            Assert.False(Ui.Run(() => Ui.Find<Button>(screen, "DownloadBtn_server-backup").Visible));

            string file = Paths.GetGamePluginsPath("MapMarkers.dll");
            var install = Ui.Find<Button>(screen, "DownloadBtn_map-markers");
            var remove = Ui.Find<Button>(screen, "RemoveBtn_map-markers");
            var state = Ui.Find<Label>(screen, "InstallInfoLabel_map-markers");
            // Before installing, map-markers must show only its install button and the Not
            // installed state.
            Ui.WaitFor(() => install.Visible && state.Text == "Not installed");

            Ui.Run(install.PerformClick);
            // Install and remove each swap which button is visible, and they must create and then
            // delete MapMarkers.dll in the plugins folder.
            Ui.WaitFor(() => File.Exists(file) && remove.Visible && !install.Visible && state.Text == "Installed");

            Ui.Run(remove.PerformClick);
            Ui.WaitFor(() => !File.Exists(file) && install.Visible && !remove.Visible && state.Text == "Not installed");
        }
    }
}
