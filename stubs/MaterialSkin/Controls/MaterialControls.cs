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
    }

    public class MaterialSingleLineTextField : TextBox
    {
        public string Hint { get; set; } = "";
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }
}
