// Stand-in for the game (SubnauticaZero.exe): notes in SubnauticaZero.started beside it that it
// started, with the library that the launcher put in place.
using System;
using System.IO;

namespace Game
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            var library = new FileInfo(Path.Combine(folder, "SubnauticaZero_Data", "Managed", "Assembly-CSharp.dll"));
            File.AppendAllText(Path.Combine(folder, "SubnauticaZero.started"),
                $"{DateTime.Now:u} started; Assembly-CSharp.dll {(library.Exists ? library.Length + " bytes" : "missing")}{Environment.NewLine}");
        }
    }
}
