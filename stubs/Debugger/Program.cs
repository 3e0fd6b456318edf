// Stand-in for Subnautica.Debugger.exe: run from the launcher's Game/Core folder, it packs the
// game's log folder (Game/Logs) into GameLogs.bin in the launcher's temp folder (Launcher/Temp).
using System;
using System.IO;
using System.IO.Compression;

namespace Debugger
{
    internal static class Program
    {
        private static int Main()
        {
            string game = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            string logs = Path.Combine(game, "Logs");
            string target = Path.Combine(game, "..", "Launcher", "Temp", "GameLogs.bin");
            try
            {
                Directory.CreateDirectory(logs);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Delete(target);
                ZipFile.CreateFromDirectory(logs, target);
                Console.WriteLine($"Packed {logs} into {target}");
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
