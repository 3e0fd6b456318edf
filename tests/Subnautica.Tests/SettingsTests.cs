/*
 * Covers the launcher's settings screen: the language list built from the loaded server languages,
 * and the debug action that fetches the debugger and packs the game logs. Both tests load the
 * launcher state first and show the screen afterwards, so the screen reads what was prepared.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Subnautica.API.Features;
using Subnautica.Multiplayer.Forms.SubForms;
using Xunit;

namespace Subnautica.Tests
{
    public class SettingsTests : LauncherTest
    {
        [Fact]
        public void LanguageListShowsTheServersLanguagesWithTheSavedOneChosen()
        {
            // The key is saved before the state is loaded, so the screen comes up with Türkçe,
            // index 1, selected.
            Tools.SaveLanguageKey("tr");
            LoadLauncherState();
            var screen = Ui.Show<LauncherFolderScreen>();

            var languages = Ui.Find<ComboBox>(screen, "LanguageCmbx");
            Assert.Equal(new object[] { "English", "Türkçe" }, Ui.Run(() => new object[] { languages.Items[0], languages.Items[1] }));
            Assert.Equal(1, Ui.Run(() => languages.SelectedIndex));
            Assert.Equal("tr", Settings.Api.Response.GetLanguageByIndex(1));
        }

        [Fact]
        public void DebugFileFetchesTheDebuggerWhichPacksTheGameLogs()
        {
            LoadLauncherState();
            Directory.CreateDirectory(Paths.GetGameLogsPath());
            File.WriteAllText(Path.Combine(Paths.GetGameLogsPath(), "game.log"), "game");
            File.WriteAllText(Path.Combine(Paths.GetGameLogsPath(), "network.log"), "network");
            var screen = Ui.Show<LauncherFolderScreen>();

            // The button runs this on a worker thread; its last step, opening the temp folder,
            // throws under Mono. A failure shows a message box instead, which the test closes.
            var run = typeof(LauncherFolderScreen).GetMethod("StartCreateLogFiles", BindingFlags.NonPublic | BindingFlags.Instance);
            Exception thrown = null;
            // Reflection wraps the method's exception in a TargetInvocationException, so the test
            // keeps InnerException as the real failure.
            var worker = new Thread(() => thrown = Record.Exception(() => run.Invoke(screen, null))?.InnerException);
            worker.Start();
            if (!worker.Join(TimeSpan.FromSeconds(60)))
            {
                // A worker still running after 60 seconds is taken to be blocked on a message box,
                // and that box's text becomes the failure message.
                Assert.Fail(Ui.CloseMessageBox());
            }

            Assert.IsType<Win32Exception>(thrown);

            // Equal sizes show that the fetched debugger matches the copy in the tests' own base
            // directory.
            Assert.Equal(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Subnautica.Debugger.exe")).Length, new FileInfo(Paths.GetLauncherGameCorePath("Subnautica.Debugger.exe")).Length);
            using (var logs = ZipFile.OpenRead(Paths.GetLauncherTempPath("GameLogs.bin")))
            {
                // Names are sorted so the check does not depend on the order of entries in the
                // zip.
                Assert.Equal(new[] { "game.log", "network.log" }, logs.Entries.Select(q => q.FullName).OrderBy(q => q));
            }
        }
    }
}
