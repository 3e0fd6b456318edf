/*
 * Checks that the launcher exe can supply a library it embeds as a resource when that library's
 * file is absent. A new AppDomain rooted in a temp folder holds only the exe and this test
 * assembly. The callback runs inside that domain, and its result comes back through the domain's
 * data slots.
 */
using System;
using System.IO;
using System.Reflection;
using Subnautica.Multiplayer;
using Xunit;

namespace Subnautica.Tests
{
    public class LibraryLoaderTests
    {
        [Fact]
        public void AttachedLoaderResolvesALibraryFromTheExesResources()
        {
            // A domain whose folder holds the exe without its libraries.
            string folder = Path.Combine(Path.GetTempPath(), "subnautica-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(typeof(FirstScreen).Assembly.Location, Path.Combine(folder, "Subnautica.Multiplayer.exe"));
            // The test assembly must sit beside the exe because DoCallBack loads
            // LoadLibraryAlone's declaring assembly inside the new domain.
            File.Copy(typeof(LibraryLoaderTests).Assembly.Location, Path.Combine(folder, "Subnautica.Tests.dll"));
            var domain = AppDomain.CreateDomain("alone", null, new AppDomainSetup { ApplicationBase = folder });
            try
            {
                domain.DoCallBack(LoadLibraryAlone);
                Assert.Equal("MaterialSkin from resources", domain.GetData("loaded"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void LoadLibraryAlone()
        {
            var exe = Assembly.Load("Subnautica.Multiplayer");
            // Attach is reached by reflection; without it the Load below has no MaterialSkin.dll
            // in the folder to find.
            exe.GetType("Costura.AssemblyLoader").GetMethod("Attach").Invoke(null, null);
            var library = Assembly.Load("MaterialSkin");
            // An assembly loaded from bytes has an empty Location, so a resource load yields
            // "MaterialSkin from resources" and a file load appends its path.
            AppDomain.CurrentDomain.SetData("loaded", library.GetName().Name + (library.Location == "" ? " from resources" : " from " + library.Location));
        }
    }
}
