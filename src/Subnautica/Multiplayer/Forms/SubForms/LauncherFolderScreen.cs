/*
 * Builds the launcher's settings page, which has shortcuts to the save, launcher log and game log
 * folders, a button that collects logs, and a language picker. The constructor and Load fill in
 * fonts, images and localized text, and Load also fills the language list. The log button starts a
 * worker thread that fetches the debugger executable if needed, runs it hidden, and captures its
 * output. The thread signals the UI through Invoke, and DebuggingTimer shows the elapsed seconds
 * on the button meanwhile. Changing the language saves the choice and restarts the application.
 */
using Subnautica.API.Features;
using Subnautica.API.Extensions;
using Subnautica.Multiplayer.Core;
using Subnautica.Multiplayer.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using MaterialSkin.Controls;
using System.Windows.Forms;

namespace Subnautica.Multiplayer.Forms.SubForms
{
    public partial class LauncherFolderScreen : Form
    {

        /// <summary>
        /// Set in Load and used by the worker thread, both to check that the debugger exists and to
        /// start it.
        /// </summary>
        string DebuggerFilePath;
        /// <summary>
        /// Elapsed seconds shown on the button. The worker thread resets it, and each timer tick
        /// adds one.
        /// </summary>
        private int TimeCounter = 0;
        /// <summary>
        /// Milliseconds used for each of the three waits on the debugger in turn, so the total wait
        /// can exceed this value.
        /// </summary>
        private int Timeout = 120000;
        /// <summary>
        /// True while Load fills the combo box, so that selecting the current language there does
        /// not run the save-and-restart handler.
        /// </summary>
        private bool IsFormLoading = false;

        public LauncherFolderScreen()
        {
            InitializeComponent();
            // The fonts set in the designer are replaced here, and the images are regenerated at
            // 40×40 to match the picture box sizes.
            CustomFontTool.SetLabelFont(SaveFolderTxt, FontStyle.Bold, 9F, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(AppLogsFolderTxt, FontStyle.Bold, 9F, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(GameLogsFolderTxt, FontStyle.Bold, 9F, CustomFontTool.CustomFontType.Roboto);

            CustomFontTool.SetLabelFont(LogsTitleTxt, FontStyle.Bold, 11F, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(DebugTitleTxt, FontStyle.Bold, 11F, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(LanguageTitleTxt, FontStyle.Bold, 11F, CustomFontTool.CustomFontType.Roboto);

            CustomFontTool.SetLabelFont(DebugDescriptionTxt, FontStyle.Bold, 9F, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(LanguageDescriptionTxt, FontStyle.Bold, 9F, CustomFontTool.CustomFontType.Roboto);

            SaveFolderImg.Image = Tools.GetImage(Resources.save_folder, 40, 40);
            AppLogsFolderImg.Image = Tools.GetImage(Resources.app_logs, 40, 40);
            GameLogsFolderImg.Image = Tools.GetImage(Resources.game_logs, 40, 40);
        }

        private void LauncherFolderScreen_Load(object sender, EventArgs e)
        {
            IsFormLoading = true;

            SaveFolderTxt.Text = ZeroLanguage.Get("APP_FOLDER_SCREEN_SAVE_FOLDER");
            AppLogsFolderTxt.Text = ZeroLanguage.Get("APP_FOLDER_SCREEN_APP_LOG_FOLDER");
            GameLogsFolderTxt.Text = ZeroLanguage.Get("APP_FOLDER_SCREEN_GAME_LOG_FOLDER");

            CreateLogFileBtn.Text = ZeroLanguage.Get("APP_DEBUG_CREATE_LOG_FILE_BTN");

            LogsTitleTxt.Text = ZeroLanguage.Get("APP_FOLDER_SCREEN_GAME_LOG_FOLDER");
            DebugTitleTxt.Text = ZeroLanguage.Get("APP_SETTINGS_DEBUG_TITLE");
            LanguageTitleTxt.Text = ZeroLanguage.Get("APP_SETTINGS_LANGUAGE_TITLE");
            DebugDescriptionTxt.Text = ZeroLanguage.Get("APP_SETTINGS_DEBUG_DESCRIPTION");
            LanguageDescriptionTxt.Text = ZeroLanguage.Get("APP_SETTINGS_LANGUAGE_DESCRIPTION");

            // Resolved once here, then used by the worker thread that the log button starts.
            DebuggerFilePath = Paths.GetLauncherGameCorePath("Subnautica.Debugger.exe");

            string language = Tools.GetLanguage();
            // Items are added in the order the dictionary enumerates, so combo box index i
            // corresponds to ElementAt(i). The change handler relies on this when it passes
            // SelectedIndex to GetLanguageByIndex. For example, if the saved key is the second
            // entry, index 1 is selected.
            for (int i = 0; i < Settings.Api.Response.Languages.Count; i++)
            {
                var languageItem = Settings.Api.Response.Languages.ElementAt(i);
                LanguageCmbx.Items.Add(languageItem.Value);

                if (languageItem.Key == language)
                {
                    LanguageCmbx.SelectedIndex = i;
                }
            }

            IsFormLoading = false;
        }

        private void GameFolder_Click(object sender, EventArgs e)
        {
            // The folder is created first if missing, so the shell always receives an existing
            // directory to open.
            if (!Directory.Exists(Paths.GetLauncherGamePath(null, true)))
            {
                Directory.CreateDirectory(Paths.GetLauncherGamePath(null, true));
            }

            Process.Start(Paths.GetLauncherGamePath(null, true));
        }

        private void SaveFolder_Click(object sender, EventArgs e)
        {
            // Same create-then-open pattern as the other folder handlers, here for the save path.
            if (!Directory.Exists(Paths.GetMultiplayerSavePath(null, null)))
            {
                Directory.CreateDirectory(Paths.GetMultiplayerSavePath(null, null));
            }

            Process.Start(Paths.GetMultiplayerSavePath(null, null));
        }

        private void AppLogFolder_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(Paths.GetLauncherLogPath()))
            {
                Directory.CreateDirectory(Paths.GetLauncherLogPath());
            }

            Process.Start(Paths.GetLauncherLogPath());
        }

        private void GameLogFolder_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(Paths.GetGameLogsPath()))
            {
                Directory.CreateDirectory(Paths.GetGameLogsPath());
            }

            Process.Start(Paths.GetGameLogsPath());
        }

        private void CreateLogFileBtn_Click(object sender, EventArgs e)
        {
            // The work runs off the UI thread so the form stays responsive, and the timer can
            // update the button while the debugger runs.
            Thread thread = new Thread(StartCreateLogFiles);
            thread.Start();
        }

        private void StartCreateLogFiles()
        {
            // The counter is reset before the timer starts, so the button counts up from 1.
            TimeCounter = 0;
            Invoke(new Action(() =>
            {
                DebuggingTimer.Start();

                CreateLogFileBtn.Enabled = false;
                CreateLogFileBtn.Text = ZeroLanguage.Get("APP_PLEASE_WAIT");
            }));

            string output = "";
            string errorOutput = "";

            // Only entries whose URL names the debugger are considered. An entry whose local file
            // already has the expected size is skipped. The first entry that needs downloading is
            // fetched and the loop stops, whether the download succeeded or failed.
            foreach (var item in Settings.Api.GetDownloadFiles())
            {
                if (!item.RemoteUrl.Contains("Subnautica.Debugger.exe"))
                    continue;

                string path = Paths.GetLauncherGamePath(item.LocalPath, false);

                if (IsFileSizeSame(path, item.FileSize))
                    continue;

                bool downloadResult = FileDownloader.DownloadFile(item.RemoteUrl, path);

                if (!downloadResult)
                {
                    errorOutput = "The debugger file could not be found. Connection to the server failed.";
                }

                break;
            }

            // This check stands apart from the download result and uses the core path, so it
            // catches a missing file even when no download was attempted.
            if (!File.Exists(DebuggerFilePath))
            {
                errorOutput = "The debugger file could not be found. Connection to the server failed.";
            }

            // The debugger runs only if the checks above left no error message.
            if (errorOutput.IsNull())
            {
                try
                {
                    using (Process process = new Process())
                    {
                        process.StartInfo.FileName = DebuggerFilePath;
                        process.StartInfo.Arguments = "";

                        // Output can only be redirected when shell execution is off, and the
                        // window is hidden because only the text streams are read.
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.RedirectStandardOutput = true;
                        process.StartInfo.RedirectStandardError = true;
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process.StartInfo.CreateNoWindow = true;
                        process.StartInfo.WorkingDirectory = Paths.GetLauncherGameCorePath(null);

                        StringBuilder outputBuilder = new StringBuilder();
                        StringBuilder errorBuilder = new StringBuilder();

                        using (AutoResetEvent outputWaitHandle = new AutoResetEvent(false))
                        using (AutoResetEvent errorWaitHandle = new AutoResetEvent(false))
                        {
                            process.OutputDataReceived += (sender, e) =>
                            {
                                // A null line marks the end of the stream. Setting the handle lets
                                // the main thread know that every line has been appended before
                                // the builder is read.
                                if (e.Data == null)
                                {
                                    outputWaitHandle.Set();
                                }
                                else
                                {
                                    outputBuilder.AppendLine(e.Data);
                                }
                            };

                            process.ErrorDataReceived += (sender, e) =>
                            {
                                if (e.Data == null)
                                {
                                    errorWaitHandle.Set();
                                }
                                else
                                {
                                    errorBuilder.AppendLine(e.Data);
                                }
                            };

                            // Asynchronous reading must begin after Start, and both streams are
                            // read so that neither pipe fills and stalls the process.
                            process.Start();

                            process.BeginOutputReadLine();
                            process.BeginErrorReadLine();

                            // The three waits short-circuit: the stream handles are awaited only
                            // after the process exits within the timeout. A failure at any step
                            // goes to the timeout branch.
                            if (process.WaitForExit(Timeout) && outputWaitHandle.WaitOne(Timeout) && errorWaitHandle.WaitOne(Timeout))
                            {
                                output = outputBuilder.ToString().Trim();
                                errorOutput = errorBuilder.ToString().Trim();
                            }
                            else
                            {
                                output = outputBuilder.ToString().Trim();
                                errorOutput = errorBuilder.ToString().Trim();

                                // Whatever was captured is kept. TIMEOUT is used only when the
                                // process wrote nothing to standard error.
                                if (string.IsNullOrEmpty(errorOutput))
                                {
                                    errorOutput = "TIMEOUT";
                                }

                                // A debugger that is still running is killed so it does not
                                // outlive this call.
                                if (!process.HasExited)
                                {
                                    process.Kill();
                                }
                            }
                        }

                        process.CancelOutputRead();
                        process.CancelErrorRead();
                    }
                }
                catch (Exception ex)
                {
                    output = "";
                    // The inner exception is included because the message alone may not show the
                    // underlying cause.
                    errorOutput = $"System.Exception: {ex.Message}:{ex.InnerException}";
                }
            }

            // Any text the debugger writes to standard error counts as failure, as does a
            // download, lookup or timeout error.
            if (errorOutput.IsNotNull())
            {
                MessageBox.Show(errorOutput, ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The one-second pause gives the log file time to appear before the check. If it
                // exists, the temp folder is opened.
                Thread.Sleep(1000);
                string logFilePath = Paths.GetLauncherTempPath("GameLogs.bin");
                if (File.Exists(logFilePath))
                {
                    Process.Start(Paths.GetLauncherTempPath(null));
                }
                else
                {
                    MessageBox.Show("The debug file could not be created. Your antivirus program or something else is preventing the file from being created.", ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The button and timer are restored on the UI thread on every path, including after an
            // error dialog.
            Invoke(new Action(() =>
            {
                DebuggingTimer.Stop();

                CreateLogFileBtn.Enabled = true;
                CreateLogFileBtn.Text = ZeroLanguage.Get("APP_DEBUG_CREATE_LOG_FILE_BTN");
            }));
        }

        private void DebuggingTimer_Tick(object sender, EventArgs e)
        {
            TimeCounter++;
            // The timer interval is 1000 ms, so the number replacing {time} is the elapsed
            // seconds.
            CreateLogFileBtn.Text = ZeroLanguage.Get("APP_PLEASE_WAIT_TIME").Replace("{time}", TimeCounter.ToString());
        }

        private bool IsFileSizeSame(string filePath, long fileSize)
        {
            // Returns true only when the file exists and its length matches exactly. For example,
            // an expected 2048 with a local 2048 skips the download, while a missing file or 2047
            // triggers it.
            FileInfo fileInfo = new FileInfo(filePath);

            if (fileInfo.Exists && fileInfo.Length == fileSize)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void LanguageCmbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During Load this is skipped. After Load, the new key is saved, a fresh instance of
            // the executable is started, and this instance exits so that the new language takes
            // effect.
            if (!IsFormLoading)
            {
                Tools.SaveLanguageKey(Settings.Api.Response.GetLanguageByIndex(LanguageCmbx.SelectedIndex));
                Process.Start(Application.ExecutablePath);
                Application.Exit();
            }
        }
    }
}
