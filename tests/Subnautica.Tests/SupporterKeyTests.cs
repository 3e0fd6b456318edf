/*
 * Checks the supporter key screen's save button. The constructor writes SAVED-KEY to the key file
 * before showing the screen, so the input starts with it. SaveKey types a key, clicks the button
 * and returns the text of the message box that follows.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Subnautica.API.Features;
using Subnautica.Multiplayer.Forms.SubForms;
using Xunit;

namespace Subnautica.Tests
{
    public class SupporterKeyTests : LauncherTest
    {
        private readonly LauncherPatreonScreen Screen;

        private readonly TextBox Input;

        public SupporterKeyTests()
        {
            LoadLauncherState();
            File.WriteAllText(Paths.GetSupporterKeyPath(), "SAVED-KEY");
            Screen = Ui.Show<LauncherPatreonScreen>();
            Input = Ui.Find<TextBox>(Screen, "PatreonScreenKeyInput");
        }

        private string SaveKey(string key)
        {
            Ui.Run(() => Input.Text = key);
            Ui.Run(Ui.Find<Button>(Screen, "PatreonScreenKeyBtn").PerformClick);
            return Ui.CloseMessageBox();
        }

        [Fact]
        public void RefusedKeyIsReportedEmptiedAndTheSavedKeyRemoved()
        {
            Assert.Equal("SAVED-KEY", Ui.Run(() => Input.Text));

            Assert.Equal("Error: This supporter key is not valid.", SaveKey("NEW-KEY"));
            Assert.Equal("", Ui.Run(() => Input.Text));
            Assert.False(File.Exists(Paths.GetSupporterKeyPath()));
        }

        [Fact]
        public void AKeyFileThatCannotBeRemovedIsReportedAndTheButtonFreed()
        {
            string path = Paths.GetSupporterKeyPath();
            // chattr +i makes the file immutable, so removing it fails with an access error. The
            // finally block clears the flag so the file can be removed later.
            Process.Start("chattr", $"+i \"{path}\"").WaitForExit();
            try
            {
                Assert.StartsWith("Error: Access to the path", SaveKey("NEW-KEY"));
                // Besides showing the message, the failure must not leave the button disabled or
                // change the saved file.
                Ui.WaitFor(() => Ui.Find<Button>(Screen, "PatreonScreenKeyBtn").Enabled);
                Assert.Equal("SAVED-KEY", File.ReadAllText(path));
            }
            finally
            {
                Process.Start("chattr", $"-i \"{path}\"").WaitForExit();
            }
        }

        [Fact]
        public void EmptyFieldRemovesTheSavedKey()
        {
            // Whitespace alone counts as an empty field.
            Assert.Equal("Success: Your supporter key was removed.", SaveKey("  "));
            Assert.False(File.Exists(Paths.GetSupporterKeyPath()));
        }
    }
}
