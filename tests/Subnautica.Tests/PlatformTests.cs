/*
 * Checks how BasePlatform.GetPlatform picks Epic or Steam from registry values and files under
 * Data, and how the found platform copies the launcher's core library into the game. The
 * constructor writes that library with known text, so each test can compare the copied file
 * against it. Each test changes its setup step by step, so the order of assertions inside a test
 * matters.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Subnautica.API.Features;
using Subnautica.Multiplayer.Platforms;
using Xunit;

namespace Subnautica.Tests
{
    public class PlatformTests : LauncherTest
    {
        private readonly string Core;

        public PlatformTests()
        {
            Core = Paths.GetLauncherGameCorePath("Assembly-CSharp.dll");
            Directory.CreateDirectory(Paths.GetLauncherGameCorePath());
            File.WriteAllText(Core, "patched library");
        }

        [Fact]
        public void EpicIsFoundFromItsManifestsAndUpdatesTheLibrary()
        {
            string launcher = Path.Combine(Data, "Epic");
            string game = Path.Combine(Data, "Games", "SubnauticaZero");
            Directory.CreateDirectory(Path.Combine(launcher, "Manifests"));
            Directory.CreateDirectory(Path.Combine(game, "SubnauticaZero_Data", "Managed"));
            File.WriteAllText(Path.Combine(launcher, "Launcher.manifest"), "{}");
            // A manifest that is not valid JSON and one for another executable must both be
            // skipped, which leaves zero.item as the only match.
            File.WriteAllText(Path.Combine(launcher, "Manifests", "broken.item"), "{");
            File.WriteAllText(Path.Combine(launcher, "Manifests", "other.item"), "{\"LaunchExecutable\":\"Other.exe\",\"InstallLocation\":\"/games/other\"}");
            File.WriteAllText(Path.Combine(launcher, "Manifests", "zero.item"), $"{{\"LaunchExecutable\":\"SubnauticaZero.exe\",\"InstallLocation\":\"{game}\"}}");
            File.WriteAllText(Path.Combine(game, "SubnauticaZero.exe"), "game");
            // The registry value points the Epic lookup at the launcher folder that holds
            // Manifests.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Epic Games\EpicGamesLauncher", "AppDataPath", launcher);

            var platform = BasePlatform.GetPlatform();
            Assert.IsType<EpicGame>(platform);
            Assert.Equal(Path.Combine(game, "SubnauticaZero.exe"), platform.GetGamePath());

            string library = Path.Combine(game, "SubnauticaZero_Data", "Managed", "Assembly-CSharp.dll");
            Assert.True(platform.UpdateAssembly());
            Assert.Equal("patched library", File.ReadAllText(library));

            // Overwriting the game's copy checks that a differing library is replaced, not only
            // created once.
            File.WriteAllText(library, "original game library");
            Assert.True(platform.UpdateAssembly());
            Assert.Equal("patched library", File.ReadAllText(library));

            // With the source library gone there is nothing to copy, so UpdateAssembly reports
            // false.
            File.Delete(Core);
            Assert.False(platform.UpdateAssembly());
        }

        [Fact]
        public void SteamIsFoundFromItsRegistryValuesAndUpdatesTheLibrary()
        {
            SetSteam(true);
            var platform = BasePlatform.GetPlatform();
            Assert.IsType<Steam>(platform);
            Assert.True(platform.IsRunningPlatform());
            Assert.EndsWith("steam.exe", platform.GetPlatformPath());

            // The library's directory is created first so the copy has a folder to land in.
            Directory.CreateDirectory(Path.GetDirectoryName(platform.GetAssemblyFilePath()));
            Assert.True(platform.UpdateAssembly());
            Assert.Equal("patched library", File.ReadAllText(platform.GetAssemblyFilePath()));

            string game = platform.GetGamePath();
            // Hiding the game exe must make detection fail. The finally block restores it, so the
            // steamclient.dll check below starts from a game that can be found.
            File.Move(game, game + ".moved");
            try
            {
                Assert.Null(BasePlatform.GetPlatform());
            }
            finally
            {
                File.Move(game + ".moved", game);
            }

            File.Delete(Path.Combine(Data, "Steam", "steamclient.dll"));
            Assert.Null(BasePlatform.GetPlatform());
        }
    }
}
