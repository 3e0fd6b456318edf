namespace Subnautica.Multiplayer.Core
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using Properties;

    /// <summary>
    /// Tool class to help with use of custom fonts
    /// </summary>
    public static class CustomFontTool
    {
        /// <summary>
        /// Initialize this. This will ensure that all custom fonts that should be loaded right away...are loaded!
        /// </summary>
        public static void Initialize()
        {
            LoadFont(CustomFontType.Roboto);
        }

        /// <summary>
        /// List of available customs fonts
        /// </summary>
        public enum CustomFontType
        {
            Roboto
        }

        /// <summary>
        /// Loads the font.
        /// </summary>
        /// <param name="type"></param>
        /// <returns>False if there is a problem, and true on successful loading of the font</returns>
        public static bool LoadFont(CustomFontType type)
        {
            // Only the first successful call per type allocates memory; later calls return true at
            // once.
            if (IsLoaded(type)) return true;
            
            try
            {
                var pfc = new PrivateFontCollection();
                byte[] data = null;

                switch (type)
                {
                    case CustomFontType.Roboto:
                        data = Resources.Roboto_Black;
                        break;
                }

                // An enum value with no case above leaves data null and reports failure.
                if (data == null)
                {
                    return false;
                }

                var dataLen = data.Length;
                // The block is not freed here because GDI+ reads the font from this memory, so it
                // must stay allocated as long as the collection is in use.
                var ptrData = Marshal.AllocCoTaskMem(dataLen);
                Marshal.Copy(data, 0, ptrData, dataLen);

                pfc.AddMemoryFont(ptrData, dataLen);

                // A type is cached only after AddMemoryFont succeeds, so a failed load is retried
                // on the next call.
                Fonts[type] = pfc;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static Dictionary<CustomFontType, PrivateFontCollection> Fonts { get; set; } =
            new Dictionary<CustomFontType, PrivateFontCollection>();

        /// <summary>
        /// Tries to get a particular font loaded
        /// </summary>
        /// <param name="type"></param>
        /// <param name="pfc"></param>
        /// <returns>Returns true if a font is loaded. Typically, the font will be preemptively loaded when you ask for it.</returns>
        public static bool TryGetFont(CustomFontType type, out PrivateFontCollection pfc)
        {
            // The result is ignored; the dictionary lookup below decides success.
            LoadFont(type);
            
            return Fonts.TryGetValue(type, out pfc);
        }

        /// <summary>
        /// Returns true if a given font is loaded.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsLoaded(CustomFontType type)
        {
            return Fonts.ContainsKey(type);
        }

        /// <summary>
        /// Sets the font of a control to a particular style.
        /// 
        /// Works rather simply since it's just the control's FONT we're adjusting
        /// </summary>
        /// <param name="label"></param>
        /// <param name="style"></param>
        /// <param name="fontSize"></param>
        /// <param name="type"></param>
        public static void SetLabelFont(Label label, FontStyle style = FontStyle.Regular,
            float fontSize = -1, CustomFontType type = CustomFontType.Roboto)
        {
            // If loading fails, the label keeps its existing font.
            if (TryGetFont(type, out var pfc))
            {
                // Families[0] is the one font added in LoadFont; the default fontSize of -1 keeps
                // the label's current size, so a 9pt label stays 9pt.
                label.Font = new Font(pfc.Families[0], (fontSize == -1 ? label.Font.Size : fontSize), style);
            }
        }
    }
}
