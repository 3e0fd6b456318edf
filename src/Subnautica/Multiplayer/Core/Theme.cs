/*
 * Gives launcher windows the dark Material look and switches between them. OpenForm shows a new
 * top-level screen on the old form's UI thread and then hides the old form. OpenSubForm embeds
 * child screens inside a panel, creating each kind once and reusing it from the NormalForms cache.
 * The BringToFront overloads raise a window by moving its state from Minimized to Normal, then
 * focusing and activating it.
 */
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using Subnautica.Multiplayer.Core.Type;
using Subnautica.Multiplayer.Forms;
using Subnautica.Multiplayer.Forms.SubForms;
using Subnautica.Multiplayer.Properties;

namespace Subnautica.Multiplayer.Core
{
    public class Theme
    {
        /// <summary>
        /// Because form is dynamic, any form can be passed; with material false, only the icon and
        /// the size lock are applied.
        /// </summary>
        public static void SetTheme(dynamic form, bool material = true)
        {
            if (material)
            {
                var skinManager = MaterialSkinManager.Instance;
                skinManager.AddFormToManage(form);
                skinManager.Theme = MaterialSkinManager.Themes.DARK;
                skinManager.ColorScheme = new ColorScheme(Primary.Green600, Primary.BlueGrey900, Primary.Blue500, Accent.Orange700, TextShade.WHITE);
            }
            
            form.Icon = Resources.logo;
            // Setting both limits to the current size stops the user from resizing the window.
            form.MaximumSize = form.Size;
            form.MinimumSize = form.Size;
        }

        /// <summary>
        /// Holds one instance per sub-screen type, kept after first use. Entries are never removed,
        /// so a screen keeps its state when the user switches away and comes back.
        /// </summary>
        private static System.Collections.Generic.Dictionary<EnumTypes.FormType, Form>
            NormalForms = new System.Collections.Generic.Dictionary<EnumTypes.FormType, Form>();

        public static void OpenForm(dynamic oldForm, EnumTypes.FormType type)
        {
            // Invoke runs the switch on the thread that owns oldForm, which WinForms requires for
            // creating and showing forms.
            oldForm.Invoke(new System.Action(() =>
            {
                MaterialForm form = null;

                switch (type)
                {
                    // FirstScreen is shown here and leaves form null, so only the hide below
                    // applies to it.
                    case EnumTypes.FormType.FirstScreen:
                        var firstScreenForm = new FirstScreen();
                        firstScreenForm.Show();
                        break;
                    case EnumTypes.FormType.LauncherMain:
                        form = new LauncherScreen();
                        break;
                    // Any other type only hides oldForm, which leaves no new window shown.
                    default:
                        break;
                }

                if (form != null)
                {
                    form.Show();
                }
                oldForm.Hide();
            }));
        }

        /// <summary>
        /// When isMinimized is false, minimizing and then restoring the window pushes it in front of
        /// other windows before focus is taken.
        /// </summary>
        public static void BringToFront(MaterialForm form, bool isMinimized)
        {
            if (!isMinimized)
            {
                form.WindowState = FormWindowState.Minimized;
            }

            form.Show();
            form.WindowState = FormWindowState.Normal;
            form.Focus();
            form.BringToFront();
            form.Activate();
        }
        
        public static void BringToFront(Form form)
        {
            // Always minimizes first, the same as the MaterialForm overload called with
            // isMinimized false.
            form.WindowState = FormWindowState.Minimized;
            form.Show();
            form.WindowState = FormWindowState.Normal;
            form.Focus();
            form.BringToFront();
            form.Activate();
        }

        public static bool OpenSubForm(Panel panel, EnumTypes.FormType type)
        {
            // A type with no case, such as LauncherMain_Settings_Options, returns false before
            // anything is cached or added to the panel.
            if (!NormalForms.TryGetValue(type, out var form))
            {
                switch (type)
                {
                    case EnumTypes.FormType.LauncherMain_Settings_Folders:
                        form = new LauncherFolderScreen();
                        break;
                    case EnumTypes.FormType.LauncherMain_Plugins_Index:
                        form = new LauncherPluginsScreen();
                        break;
                    case EnumTypes.FormType.LauncherMain_Patreon_Index:
                        form = new LauncherPatreonScreen();
                        break;
                    default:
                        return false;
                }
                NormalForms.Add(type, form);
            }
            
            form.BackColor = Color.FromArgb(51, 51, 51);
            // TopLevel has to be false before a form can be added to a panel as a child control.
            form.TopLevel = false;
            form.Dock = DockStyle.Fill;
            form.FormBorderStyle = FormBorderStyle.None;
            panel.Controls.Add(form);
            
            // BringToFront puts this form above the other sub-screens docked in the same panel, so
            // it is the one the user sees.
            form.BringToFront();
            form.Show();

            return true;
        }
    }
}
