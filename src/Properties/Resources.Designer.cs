namespace Subnautica.Multiplayer.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Subnautica.Multiplayer.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Icon logo => (Icon)ResourceManager.GetObject("logo", Culture);

        internal static Bitmap gamefolder => (Bitmap)ResourceManager.GetObject("gamefolder", Culture);

        internal static Bitmap ixrefenlogo => (Bitmap)ResourceManager.GetObject("ixrefenlogo", Culture);

        internal static Bitmap fish => (Bitmap)ResourceManager.GetObject("fish", Culture);

        internal static Bitmap save_folder => (Bitmap)ResourceManager.GetObject("save_folder", Culture);

        internal static Bitmap app_logs => (Bitmap)ResourceManager.GetObject("app_logs", Culture);

        internal static Bitmap game_logs => (Bitmap)ResourceManager.GetObject("game_logs", Culture);

        internal static Bitmap check => (Bitmap)ResourceManager.GetObject("check", Culture);

        internal static Bitmap information => (Bitmap)ResourceManager.GetObject("information", Culture);

        internal static byte[] Roboto_Black => (byte[])ResourceManager.GetObject("Roboto_Black", Culture);
    }
}
