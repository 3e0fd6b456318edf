// Stand-in for the NetBird installer (netbird_temp.exe): "/S /D=<folder>" installs this file into
// the folder as netbird.exe.
using System;
using System.IO;
using System.Reflection;

namespace NetbirdInstaller
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // As with NSIS, /D= comes last and takes the rest of the line, spaces included.
            string line = string.Join(" ", args);
            int start = line.IndexOf("/D=", StringComparison.Ordinal);
            if (start < 0)
            {
                Console.Error.WriteLine("usage: netbird_temp.exe /S /D=<folder>");
                return 1;
            }

            string folder = line.Substring(start + 3).Trim();
            Directory.CreateDirectory(folder);
            File.Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(folder, "netbird.exe"), true);
            return 0;
        }
    }
}
