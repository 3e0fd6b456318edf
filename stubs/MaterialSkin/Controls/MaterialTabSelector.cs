// Stand-in for MaterialSkin (not served by the package registry here): a strip that shows the pages
// of its tab control and selects the one clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialTabSelector : Control
    {
        private TabControl baseTabControl;

        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        public TabControl BaseTabControl
        {
            get => baseTabControl;
            set
            {
                if (baseTabControl != null)
                {
                    baseTabControl.SelectedIndexChanged -= BaseTabControl_Changed;
                }

                baseTabControl = value;
                if (baseTabControl != null)
                {
                    baseTabControl.SelectedIndexChanged += BaseTabControl_Changed;
                }

                Invalidate();
            }
        }

        public MaterialTabSelector()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        private void BaseTabControl_Changed(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// The strip of one page, the pages sharing the width equally.
        /// </summary>
        private Rectangle GetTabRectangle(int index)
        {
            // MaterialSkin instead makes each tab as wide as its text plus padding.
            int width = Width / Math.Max(1, baseTabControl?.TabCount ?? 1);
            return new Rectangle(index * width, 0, width, Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (baseTabControl == null)
            {
                return;
            }

            var scheme = MaterialSkinManager.Instance.ColorScheme;
            for (int i = 0; i < baseTabControl.TabCount; i++)
            {
                Rectangle rectangle = GetTabRectangle(i);
                bool selected = i == baseTabControl.SelectedIndex;
                // Titles are drawn as they stand and the bar jumps straight to the chosen page;
                // MaterialSkin upper-cases the titles and slides its bar across.
                TextRenderer.DrawText(e.Graphics, baseTabControl.TabPages[i].Text, Font, rectangle,
                    selected ? scheme.TextColor : Color.FromArgb(160, scheme.TextColor),
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                if (selected)
                {
                    using (var brush = new SolidBrush(scheme.AccentColor))
                    {
                        e.Graphics.FillRectangle(brush, rectangle.X, rectangle.Bottom - 2, rectangle.Width, 2);
                    }
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (baseTabControl == null)
            {
                return;
            }

            for (int i = 0; i < baseTabControl.TabCount; i++)
            {
                if (GetTabRectangle(i).Contains(e.Location))
                {
                    baseTabControl.SelectedIndex = i;
                }
            }
        }
    }
}
