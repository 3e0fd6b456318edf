// Stand-in for MaterialSkin (not served by the package registry here): applies the theme and the
// colour scheme to the forms handed to it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace MaterialSkin
{
    public class MaterialSkinManager
    {
        public enum Themes
        {
            LIGHT,
            DARK,
        }

        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        private readonly List<Form> Forms = new List<Form>();

        private Themes theme = Themes.LIGHT;

        /// <summary>
        /// This stub starts from a blue-grey scheme, while MaterialSkin's own manager starts from
        /// indigo with a pink accent.
        /// </summary>
        private ColorScheme colorScheme = new ColorScheme(Primary.BlueGrey900, Primary.BlueGrey900, Primary.Blue500, Accent.Orange700, TextShade.WHITE);

        public Themes Theme
        {
            get => theme;
            set { theme = value; ApplyAll(); }
        }

        public ColorScheme ColorScheme
        {
            get => colorScheme;
            set { colorScheme = value; ApplyAll(); }
        }

        public Color BackgroundColor => theme == Themes.DARK ? Color.FromArgb(50, 50, 50) : Color.FromArgb(242, 242, 242);

        public Color TextColor => theme == Themes.DARK ? Color.White : Color.FromArgb(33, 33, 33);

        public void AddFormToManage(MaterialForm form)
        {
            if (!Forms.Contains(form))
            {
                Forms.Add(form);
            }

            Apply(form);
        }

        private void ApplyAll()
        {
            foreach (var form in Forms)
            {
                Apply(form);
            }
        }

        private void Apply(Form form)
        {
            form.BackColor = BackgroundColor;
            form.ForeColor = TextColor;
            ApplyControls(form.Controls);
        }

        private void ApplyControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is MaterialButton button)
                {
                    button.ApplyScheme(colorScheme);
                }
                else if (control is TabPage)
                {
                    control.BackColor = BackgroundColor;
                }

                ApplyControls(control.Controls);
            }
        }
    }
}
