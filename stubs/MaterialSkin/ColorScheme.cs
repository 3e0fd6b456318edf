// Stand-in for MaterialSkin (not served by the package registry here): the colour scheme and the
// colour names that the launcher's forms use.
using System.Drawing;

namespace MaterialSkin
{
    /// <summary>
    /// Only the colours are made here; MaterialSkin's own scheme also provides pens and brushes for
    /// them.
    /// </summary>
    public class ColorScheme
    {
        public Color PrimaryColor { get; }
        public Color DarkPrimaryColor { get; }
        public Color LightPrimaryColor { get; }
        public Color AccentColor { get; }
        public Color TextColor { get; }

        public ColorScheme(Primary primary, Primary darkPrimary, Primary lightPrimary, Accent accent, TextShade textShade)
        {
            PrimaryColor = FromRgb((int)primary);
            DarkPrimaryColor = FromRgb((int)darkPrimary);
            LightPrimaryColor = FromRgb((int)lightPrimary);
            AccentColor = FromRgb((int)accent);
            TextColor = FromRgb((int)textShade);
        }

        private static Color FromRgb(int rgb)
        {
            return Color.FromArgb(255, Color.FromArgb(rgb));
        }
    }

    public enum Primary
    {
        Green600 = 0x43A047,
        BlueGrey900 = 0x263238,
        Blue500 = 0x2196F3,
    }

    public enum Accent
    {
        Orange700 = 0xFF6D00,
    }

    public enum TextShade
    {
        WHITE = 0xFFFFFF,
        BLACK = 0x212121,
    }

    public enum MouseState
    {
        HOVER,
        DOWN,
        OUT,
    }
}
