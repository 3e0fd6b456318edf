using System;
using System.IO;
using Subnautica.API.Enums;
using Subnautica.API.Features;
using Subnautica.API.Features.Helper;
using Xunit;

namespace Subnautica.Tests
{
    public class VersionTests : LauncherTest
    {
        [Fact]
        public void CheckVersionIsTrueOnlyForAHigherDottedVersion()
        {
            Assert.True(Tools.CheckVersion("1.0.0", "1.0.1"));
            // Parts compare as numbers, not as text: 9 is below 10, so 1.10 is higher than 1.9.
            Assert.True(Tools.CheckVersion("1.9", "1.10"));
            Assert.True(Tools.CheckVersion("1.0", "1.0.0.1"));
            Assert.False(Tools.CheckVersion("1.0.0", "1.0.0+abc"));
            Assert.False(Tools.CheckVersion("1.0", "1.0.0"));
            Assert.False(Tools.CheckVersion("2.0.0", "1.9.9"));
        }

        [Fact]
        public void PerMilleIsShownAsPercent()
        {
            // 537 per mille is 537 / 10 = 53.7 percent; the 6 makes the comparison exact to six
            // decimal places.
            Assert.Equal(53.7, Tools.CalculateThousandToPercent(537), 6);
        }

        [Fact]
        public void LauncherVersionCheckTellsEachOutcome()
        {
            using (var server = new FixedAnswerServer())
            {
                // Pointing LAUNCHER_API_URL at the fixed-answer server lets each case below choose
                // the reply; passing true forces a fresh request, so every changed Answer is seen.
                Environment.SetEnvironmentVariable("LAUNCHER_API_URL", server.Address);
                server.Answer = "{\"Response\":{\"LauncherVersion\":\"1.1.0\"}}";
                // The base class sets the launcher's own version to 1.0.0, so 1.1.0 counts as new
                // and 1.0.0 does not.
                Assert.Equal(VersionType.NewVersionFound, Tools.CheckLauncherVersion(true));
                server.Answer = "{\"Response\":{\"LauncherVersion\":\"1.0.0\"}}";
                Assert.Equal(VersionType.NewVersionNotFound, Tools.CheckLauncherVersion(true));
                server.Answer = "";
                Assert.Equal(VersionType.EmptyContent, Tools.CheckLauncherVersion(true));
                // Text that isn't JSON and JSON without a Response both give SerializeError, while
                // an empty body has an outcome of its own.
                server.Answer = "<html>maintenance</html>";
                Assert.Equal(VersionType.SerializeError, Tools.CheckLauncherVersion(true));
                server.Answer = "{}";
                Assert.Equal(VersionType.SerializeError, Tools.CheckLauncherVersion(true));
            }

            // After the using block the server is closed but the URL still names its port, so the
            // request itself fails.
            Assert.Equal(VersionType.ExceptionError, Tools.CheckLauncherVersion(true));
        }

        [Fact]
        public void HeldAnswerIsReusedUntilACheckIsForced()
        {
            using (var server = new FixedAnswerServer { Answer = "{\"Response\":{\"LauncherVersion\":\"1.0.0\"}}" })
            {
                Environment.SetEnvironmentVariable("LAUNCHER_API_URL", server.Address);
                // Two unforced checks send only one request: the first answer is held and reused.
                Tools.CheckLauncherVersion();
                Tools.CheckLauncherVersion();
                Assert.Equal(1, server.Requests);

                server.Answer = "{\"Response\":{\"LauncherVersion\":\"2.0.0\"}}";
                // A forced check fetches again and sees the new answer, as the count of 2 shows.
                Assert.Equal(VersionType.NewVersionFound, Tools.CheckLauncherVersion(true));
                Assert.Equal(2, server.Requests);
            }
        }
    }

    public class LanguageTests : LauncherTest
    {
        [Fact]
        public void LanguageIsFetchedWhenMissingReadWhenPresentAndRefusedWhenUnavailable()
        {
            // The fresh data folder holds no tr file, so it is expected to be fetched from the
            // server's languages/tr.json and saved.
            Assert.True(ZeroLanguage.LoadLanguage("tr"));
            Assert.True(File.Exists(Paths.GetLauncherLanguagePath("tr.json")));
            Assert.Equal("Oyna", ZeroLanguage.Get("APP_HEADER_PLAY"));

            // A file that is already present is read rather than fetched; xx has only the
            // downloading text, so {file} is filled in and a missing key comes back as the key
            // itself.
            File.WriteAllText(Paths.GetLauncherLanguagePath("xx.json"), "{\"APP_LAUNCHER_DOWNLOADING\":\"Getting {file}\"}");
            Assert.True(ZeroLanguage.LoadLanguage("xx"));
            Assert.Equal("Getting a.dll", ZeroLanguage.LauncherDownloading("a.dll"));
            Assert.Equal("APP_HEADER_PLAY", ZeroLanguage.Get("APP_HEADER_PLAY"));

            // zz is neither saved nor on the server, and yy exists but isn't JSON; both loads must
            // report false.
            Assert.False(ZeroLanguage.LoadLanguage("zz"));
            File.WriteAllText(Paths.GetLauncherLanguagePath("yy.json"), "not json");
            Assert.False(ZeroLanguage.LoadLanguage("yy"));
        }

        [Fact]
        public void SavedLanguageIsUsedElseEnglish()
        {
            // With nothing saved in the fresh folder the language is en; a saved key then takes
            // its place.
            Assert.Equal("en", Tools.GetLanguage());
            Tools.SaveLanguageKey("tr");
            Assert.Equal("tr", Tools.GetLanguage());
        }
    }

    public class PluginTests : LauncherTest
    {
        [Fact]
        public void PluginCountsDownToItsReleaseAndKnowsWhenItIsInstalled()
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // 86400 + 3723 seconds is 1 day, 1 hour, 2 minutes and 3 seconds; a second may pass
            // before the countdown is read, so either text is accepted.
            var plugin = new ApiDataPluginItem { FileName = "Markers.dll", ReleaseTime = now + 86400 + 3723 };
            Assert.False(plugin.IsReleased());
            Assert.Contains(plugin.GetLeftReleaseTime(), new[] { "1d 01:02:03", "1d 01:02:02" });

            // Once the time has passed, the countdown stays at zero instead of going negative.
            plugin.ReleaseTime = now - 5;
            Assert.True(plugin.IsReleased());
            Assert.Equal("00:00:00", plugin.GetLeftReleaseTime());

            // Installed means a file named after the plugin's FileName in the game's plugins
            // folder.
            Assert.False(plugin.IsInstalled());
            Directory.CreateDirectory(Paths.GetGamePluginsPath());
            File.WriteAllText(Paths.GetGamePluginsPath("Markers.dll"), "plugin");
            Assert.True(plugin.IsInstalled());
        }
    }

    public class DownloadTests : LauncherTest
    {
        [Fact]
        public void DownloadsFillTheFileReportProgressAndTellFailures()
        {
            // The server serves files/ from its own folder, so this fetches its copy of the game
            // library; the blocking download's result sets the length that the async one must
            // match.
            string url = Server.Address + "files/data/game/Assembly-CSharp.dll";
            string plain = Path.Combine(Data, "plain", "a.dll");
            Assert.True(FileDownloader.DownloadFile(url, plain));
            Assert.True(File.Exists(plain));

            // WebClient may report the last progress after the download has ended.
            var whole = new System.Threading.ManualResetEventSlim();
            object data = null;
            string async = Path.Combine(Data, "async", "a.dll");
            // The 7 passed as custom data must reach the progress handler unchanged.
            FileDownloader.DownloadFileAsync(url, async, (sender, e, customData) =>
            {
                data = customData;
                // A report of the whole file's length marks that the final progress has arrived.
                if (e.BytesReceived == new FileInfo(plain).Length)
                {
                    whole.Set();
                }
            }, null, 7);
            // The test waits for the async download to end before it asks whether it succeeded.
            FileDownloader.Wait();
            Assert.True(FileDownloader.IsSuccess());
            Assert.Equal(new FileInfo(plain).Length, new FileInfo(async).Length);
            Assert.True(whole.Wait(10000));
            Assert.Equal(7, data);

            // A missing file gets the server's 404, which both the blocking and the async download
            // must report as failure.
            Assert.False(FileDownloader.DownloadFile(Server.Address + "files/missing.dll", Path.Combine(Data, "missing.dll")));
            FileDownloader.DownloadFileAsync(Server.Address + "files/missing.dll", Path.Combine(Data, "missing.dll"), null, null, 0);
            FileDownloader.Wait();
            Assert.False(FileDownloader.IsSuccess());
        }
    }

    public class SupporterKeyCheckTests : LauncherTest
    {
        [Fact]
        public void SupporterKeyIsRefusedAndAnUnreachableServerIsAnError()
        {
            var refused = Tools.CheckSupporterKey("KEY-1234");
            Assert.True(refused.IsError);
            Assert.Equal("APP_PATREON_KEY_INVALID", refused.ErrorMessage);

            // No listener is left on a port that FreePort has just released, so the connection
            // fails and a different message is expected.
            Environment.SetEnvironmentVariable("LAUNCHER_API_URL", $"http://127.0.0.1:{FreePort()}/");
            var unreachable = Tools.CheckSupporterKey("KEY-1234");
            Assert.True(unreachable.IsError);
            Assert.Equal("APP_SERVER_CONNECTION_FAIL", unreachable.ErrorMessage);
        }
    }

    public class FirewallTests : LauncherTest
    {
        [Fact]
        public void FirewallRuleCountsOnlyWhenEnabledInboundAndAllowingTheProgram()
        {
            string program = Path.Combine(Data, "SubnauticaZero.exe");
            string disabled = Path.Combine(Data, "Disabled.exe");
            Assert.False(FirewallApi.IsSubnauticaFirewallOk(program));

            FirewallApi.SetupFirewallWithAdminPerms(program);
            Assert.True(FirewallApi.IsSubnauticaFirewallOk(program));

            // A rule with the same name that allows the program inbound but is disabled must not
            // count.
            System.Diagnostics.Process.Start("netsh", $"advfirewall firewall add rule name=\"Subnautica Multiplayer\" dir=in action=allow program=\"{disabled}\" enable=no").WaitForExit();
            Assert.False(FirewallApi.IsSubnauticaFirewallOk(disabled));
        }
    }
}
