// Stand-in for MaterialSkin (not served by the package registry here): plain Windows Forms controls
// that carry the members the launcher's designers set.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialDivider : Control
    {
        public MaterialDivider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialTabControl : TabControl
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialProgressBar : ProgressBar
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialComboBox : ComboBox
    {
        public bool AutoResize { get; set; }
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        /// <summary>
        /// The forms set an owner-drawn mode, so the box draws its own items.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, Color.Black, TextFormatFlags.VerticalCenter);
            }

            base.OnDrawItem(e);
        }
    }

    public class MaterialSingleLineTextField : TextBox
    {
        public string Hint { get; set; } = "";
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }
}
