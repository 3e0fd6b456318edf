/*
 * Drives the Play button of the launcher's main screen against a Steam setup and checks what a
 * click does. The static Steam instance supplies the game and library paths, and the constructor
 * shows the screen with Steam marked as running. PlayAndCloseMessage clicks, returns the text of
 * the message box the click raises, and then waits for the button to be enabled again so that the
 * next click in the same test is not lost.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Subnautica.API.Features;
using Subnautica.Multiplayer;
using Subnautica.Multiplayer.Platforms;
using Xunit;

namespace Subnautica.Tests
{
    public class PlayTests : LauncherTest
    {
        private static readonly Steam Steam = new Steam();

        private static readonly string Library = Steam.GetAssemblyFilePath();

        private readonly LauncherScreen Main;

        private readonly Button PlayBtn;

        public PlayTests()
        {
            LoadLauncherState();
            SetSteam(true);
            Directory.CreateDirectory(Path.GetDirectoryName(Library));
            Main = Ui.Show<LauncherScreen>();
            PlayBtn = Ui.Find<Button>(Main, "PlayBtn");
        }

        private string PlayAndCloseMessage()
        {
            Ui.Run(PlayBtn.PerformClick);
            string message = Ui.CloseMessageBox();
            Ui.WaitFor(() => PlayBtn.Enabled);
            return message;
        }

        [Fact]
        public void PlayDownloadsInstallsNetbirdOpensTheFirewallCopiesTheLibraryAndStartsTheGame()
        {
            string started = Path.Combine(Path.GetDirectoryName(Steam.GetGamePath()), "SubnauticaZero.started");
            // Removing the marker, the library and the firewall rules file means each can only be
            // present afterwards if this click produced it.
            File.Delete(started);
            File.Delete(Library);
            File.Delete(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "netsh-rules.tsv"));
            var percents = new List<string>();
            var percentLabel = Ui.Find<Label>(Main, "ProgressPercentLabel");
            // The handler is added on the UI thread and records every text the percent label takes
            // during the run.
            Ui.Run(() => percentLabel.TextChanged += (sender, e) => percents.Add(percentLabel.Text));

            Ui.Run(PlayBtn.PerformClick);
            Ui.WaitFor(() => File.Exists(started) && PlayBtn.Enabled);

            Assert.Contains("100%", percents);
            // An index above zero means at least one other percentage was shown before 100%.
            Assert.True(percents.IndexOf("100%") > 0);
            Assert.True(File.Exists(Paths.GetNetbirdPath("netbird.exe")));
            Assert.True(FirewallApi.IsSubnauticaFirewallOk(Steam.GetGamePath()));
            Assert.Equal(File.ReadAllText(Paths.GetLauncherGameCorePath("Assembly-CSharp.dll")), File.ReadAllText(Library));
            Assert.Contains("started", File.ReadAllText(started));
        }

        [Fact]
        public void PlayRefusesWithoutAPlatformWithThePlatformClosedAndWithAnOldNetbird()
        {
            // The three refusals run in order, and each changes one condition: no Steam registry
            // key, then Steam not running, then a leftover netbird_console.exe.
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Valve\Steam", false);
            Assert.Equal("Error: Neither Steam nor Epic Games with the game was found.", PlayAndCloseMessage());

            SetSteam(false);
            Assert.Equal("Error: Please start your game platform first.", PlayAndCloseMessage());

            SetSteam(true);
            Directory.CreateDirectory(Paths.GetNetbirdPath());
            File.WriteAllText(Paths.GetNetbirdPath("netbird_console.exe"), "old");
            Assert.Equal("Error: A very old version of the network client was found. Please remove it first.", PlayAndCloseMessage());
        }
    }
}
