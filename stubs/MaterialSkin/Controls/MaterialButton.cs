// Stand-in for MaterialSkin (not served by the package registry here): a flat button that a
// contained type fills with the scheme's colour.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialButton : Button
    {
        public enum MaterialButtonType
        {
            Text,
            Outlined,
            Contained,
        }

        public MaterialButtonType Type { get; set; } = MaterialButtonType.Contained;
        /// <summary>
        /// HighEmphasis and DrawShadows are only stored in this stub, while MaterialSkin's button
        /// uses them when it paints itself.
        /// </summary>
        public bool HighEmphasis { get; set; } = true;
        public bool UseAccentColor { get; set; }
        public bool DrawShadows { get; set; } = true;
        public Image Icon { get => Image; set => Image = value; }
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        public MaterialButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            AutoSize = true;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyScheme(MaterialSkinManager.Instance.ColorScheme);
        }

        internal void ApplyScheme(ColorScheme scheme)
        {
            Color color = UseAccentColor ? scheme.AccentColor : scheme.PrimaryColor;
            BackColor = Type == MaterialButtonType.Contained ? color : Color.Transparent;
            ForeColor = Type == MaterialButtonType.Contained ? scheme.TextColor : color;
        }
    }
}
