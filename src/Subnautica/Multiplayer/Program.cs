using System;
using System.Windows.Forms;
using Subnautica.Multiplayer.Core;

namespace Subnautica.Multiplayer
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // The libraries are resolved from the exe's own resources, so this comes before any of
            // their types is needed.
            Costura.AssemblyLoader.Attach();
            CustomFontTool.Initialize();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FirstScreen());
        }
    }
}
