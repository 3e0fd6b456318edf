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
            Tools.SaveLanguageKey("tr");
            LoadLauncherState();
            var screen = Ui.Show<LauncherFolderScreen>();

            var languages = Ui.Find<ComboBox>(screen, "LanguageCmbx");
            Assert.Equal(new object[] { "English", "Türkçe" }, Ui.Run(() => new object[] { languages.Items[0], languages.Items[1] }));
            Assert.Equal(1, Ui.Run(() => languages.SelectedIndex));
            Assert.Equal("tr", Settings.Api.Response.GetLanguageByIndex(1));
        }
    }
}
