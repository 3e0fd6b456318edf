/*
 * Lets the user enter, verify and store a supporter key. On load the labels get localized text and
 * the input is filled with the stored key. The button hands the work to a worker thread: blank
 * input deletes the stored key file, otherwise the key is checked through Tools.CheckSupporterKey
 * and the file is written or deleted by the result. After each change to the file, RefreshApi runs
 * and a message box reports the outcome. Two link labels open external pages.
 */
using Subnautica.API.Extensions;
using Subnautica.API.Features;
using Subnautica.API.Features.Helper;
using Subnautica.Multiplayer.Core;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Subnautica.Multiplayer.Forms.SubForms
{
    public partial class LauncherPatreonScreen : Form
    {
        public LauncherPatreonScreen()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the labels must exist first, and it replaces
            // the fonts set by the designer.
            this.InitializeFonts();
        }

        private void InitializeFonts()
        {
            CustomFontTool.SetLabelFont(this.PatreonScreenKeyTxt, FontStyle.Bold, 11f, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(this.PatreonScreenInfTxt, FontStyle.Bold, 9f, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(this.DiscordServerLinkLbl, FontStyle.Bold, 9f, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(this.PatreonScreenLinkTxt, FontStyle.Bold, 9f, CustomFontTool.CustomFontType.Roboto);
        }

        private void LauncherPatreonScreen_Load(object sender, EventArgs e)
        {
            this.PatreonScreenKeyTxt.Text = ZeroLanguage.Get("APP_PATREON_SCREEN_KEY_TXT");
            this.PatreonScreenKeyBtn.Text = ZeroLanguage.Get("APP_PATREON_SCREEN_BTN_TXT");
            // Newlines become spaces so the fixed 860x50 label does its own wrapping, e.g. "a\nb "
            // becomes "a b".
            this.PatreonScreenInfTxt.Text = ZeroLanguage.Get("APP_PATREON_SCREEN_INF_TXT").Replace("\n", " ").Trim();
            this.PatreonScreenLinkTxt.Text = ZeroLanguage.Get("APP_PATREON_HOW_TO_GET_KEY");
            this.PatreonScreenKeyInput.Text = Tools.GetSupporterKey(false);
        }

        private void PatreonScreenKeyBtn_Click(object sender, EventArgs e)
        {
            // The button is disabled before the check starts, so a second click cannot start
            // another check in parallel. The online check runs off the UI thread so the form
            // stays responsive.
            this.PatreonScreenKeyBtn.Enabled = false;
            Thread t = new Thread(AsyncSupporterKeyCheck);
            t.Start();
        }

        private void AsyncSupporterKeyCheck()
        {
            // This runs on a worker thread, so control changes go through Invoke. The button, disabled
            // by the click, stays disabled until the end of the method, whatever the check throws.
            try
            {
                string path = Paths.GetSupporterKeyPath();
                string key = this.PatreonScreenKeyInput.Text.Trim();
                // A key that IsNull treats as empty means removal; with no stored file nothing is
                // deleted and no message is shown.
                if (key.IsNull())
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                        this.RefreshApi();
                        MessageBox.Show(ZeroLanguage.Get("APP_PATREON_KEY_REMOVE_SUCCESS"), ZeroLanguage.Get("APP_PROCESS_SUCCESS"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // The check result is used both for the branch taken and, on error, for its
                    // ErrorMessage.
                    ApiCheckSupporterKeyDataFormat Result = Tools.CheckSupporterKey(key);
                    if (Result.IsError)
                    {
                        // A rejected key also deletes any previously stored key, so no key stays
                        // saved after a failed check.
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                            this.RefreshApi();
                        }
                        // The text box belongs to the UI thread, so clearing it is marshalled
                        // through Invoke.
                        this.Invoke(new Action(() => { this.PatreonScreenKeyInput.Text = ""; }));
                        // ErrorMessage is passed to ZeroLanguage.Get as a language key, not shown
                        // as raw text.
                        MessageBox.Show(ZeroLanguage.Get(Result.ErrorMessage), ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Overwrites any earlier file with the trimmed key that passed the check.
                        File.WriteAllText(path, key);
                        this.RefreshApi();
                        MessageBox.Show(ZeroLanguage.Get("APP_PATREON_PROCESS_SUCCESS"), ZeroLanguage.Get("APP_PROCESS_SUCCESS"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged, while the user sees only its Message.
                Log.Error($"AsyncSupporterKeyCheck Exception: {ex}");
                MessageBox.Show(ex.Message, ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Invoke(new Action(() => { this.PatreonScreenKeyBtn.Enabled = true; }));
            }
        }

        /// <summary>
        /// Re-runs the launcher version check with true after each write or delete of the key file.
        /// </summary>
        private void RefreshApi()
        {
            Tools.CheckLauncherVersion(true);
        }

        private void PatreonScreenLinkTxt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start opens the address in the system's default handler.
            Process.Start("https://docs.launcher.example/overview/supporter-keys");
        }

        private void DiscordServerLinkLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://discord.gg/EXAMPLE");
        }
    }
}
