/*
 * Shows the first screen and checks that, once it hides, the main LauncherScreen is open and the
 * folders, language file, slider image and plugin icons it prepared exist.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Subnautica.API.Features;
using Subnautica.Multiplayer;
using Xunit;

namespace Subnautica.Tests
{
    public class StartTests : LauncherTest
    {
        [Fact]
        public void FirstScreenPreparesEverythingAndOpensTheMainWindow()
        {
            var first = Ui.Show<FirstScreen>();

            Ui.WaitFor(() => !first.Visible);
            // Last picks the newest LauncherScreen in case another one is already open.
            var main = Ui.Run(() => Application.OpenForms.OfType<LauncherScreen>().Last());
            Assert.True(Ui.Run(() => main.Visible));
            Assert.True(Directory.Exists(Paths.GetGamePluginsPath()));
            Assert.True(Directory.Exists(Paths.GetLauncherGameCorePath()));
            Assert.True(File.Exists(Paths.GetLauncherLanguagePath("en.json")));
            Assert.Equal("v1.0.0", Ui.Find<Label>(first, "VersionTxt").Text);
            Assert.Equal("PLAY", Ui.Find<Control>(main, "PlayBtn").Text);
            string slider = Paths.GetSliderImagePath("Subnautica.jpg");
            Assert.True(File.Exists(slider));
            Assert.Equal(slider, Ui.Find<PictureBox>(main, "SliderImage").ImageLocation);
            Assert.All(Settings.Api.GetPlugins(), plugin => Assert.True(File.Exists(plugin.GetIconPath())));
            // The picture is waited for, with a limit of 10, rather than asserted, because a set
            // ImageLocation does not mean the Image has loaded yet.
            Ui.WaitFor(() => Ui.Find<PictureBox>(main, "SliderImage").Image != null, 10);
        }
    }
}
