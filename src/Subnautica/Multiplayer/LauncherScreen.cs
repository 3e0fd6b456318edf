/*
 * Provides the launcher window, which checks the platform and game state, brings files up to date
 * and starts the game when Play is pressed. PlayBtn_Click runs AsyncPlay on a worker thread.
 * AsyncPlay runs a fixed chain of steps: platform checks, launcher version, DownloadDependencies,
 * InstallNetbird, SetupFirewall, assembly update and then game start. Any failing step stops the
 * chain with a localized message box. Worker-thread code reaches the controls only through
 * SetBlockButtons and SetProgress, which marshal onto the UI thread with Invoke. Download progress
 * is kept per file in Downloads and summed against TotalSize in thousandths, matching the progress
 * bar's Maximum of 1000.
 */
using MaterialSkin.Controls;
using Subnautica.API.Enums;
using Subnautica.API.Extensions;
using Subnautica.API.Features;
using Subnautica.API.Features.Helper;
using Subnautica.Multiplayer.Core;
using static Subnautica.Multiplayer.Core.Type.EnumTypes;
using Subnautica.Multiplayer.Platforms;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Subnautica.Multiplayer
{
    public class LauncherScreen : MaterialForm
    {
        /// <summary>
        /// Win32 window class style that asks Windows to draw a drop shadow around the borderless
        /// form; it is ORed in through the CreateParams override.
        /// </summary>
        private const int CS_DROPSHADOW = 0x20000;

        private MaterialDivider dividerOyna;
        private Label ProgressPercentLabel;
        private MaterialTabControl NavigationTabSelector;
        private TabPage tabPageGame;
        private MaterialTabSelector NavigationTab;
        private Label DownloadingFileLabel;
        private MaterialProgressBar PercentBar;
        private TabPage tabPageSettings;
        private MaterialDivider materialDivider2;
        private PictureBox SideBarSettingsFolderImg;
        private Label SideBarSettingsFolderTxt;
        private MaterialDivider materialDivider3;
        private Panel SideBarSettingsFolderGroup;
        private Panel SettingsSubFormPanel;
        private NotifyIcon TrayNotifyIcon;
        private ContextMenuStrip TrayNotifyIconContextMenu;
        private ToolStripMenuItem TrayNotifyIconContextMenu_Show;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem TrayNotifyIconContextMenu_Logout;
        private TabPage tabPagePlugins;
        private TabPage tabPagePatreon;
        private MaterialDivider materialDivider1;
        private PictureBox SliderImage;
        private MaterialButton PlayBtn;

        private IContainer components = null;

        /// <summary>
        /// When true, AsyncPlay's development branch runs; it is empty, so no files are updated and
        /// the game is not started.
        /// </summary>
        private bool IsDevelopment { get; set; } = false;
        /// <summary>
        /// Set by DownloadDependencies and read by InstallNetbird to force the Netbird setup. It is
        /// set when a file whose TempName contains "netbird" was downloaded, or when NetBirdApi
        /// reports Netbird missing.
        /// </summary>
        private bool IsRunNetbirdInstall { get; set; } = false;
        /// <summary>
        /// Sum of all download sizes as reported by the API. Kept as a double so GetProgressPercent
        /// divides in floating point; DownloadDependencies fails early when it is zero.
        /// </summary>
        private double TotalSize { get; set; } = 0;

        /// <summary>
        /// Bytes counted so far for each file, keyed by the file's index in the download list.
        /// Written by both the download loop and the progress callback, hence the concurrent
        /// dictionary.
        /// </summary>
        private ConcurrentDictionary<int, long> Downloads { get; set; } = new ConcurrentDictionary<int, long>();

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the shadow style on top of whatever styles the MaterialForm base already
                // requests.
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        public LauncherScreen()
        {
            this.AutoScaleMode = AutoScaleMode.Dpi; // Windows boyutlandırma modunda ne olacağını belirtiyor.
            // Must run before InitializeLanguage, which writes Text on controls that only exist
            // once this call has created them.
            InitializeComponent();
            Theme.SetTheme(this, true);
            // Replaces the designer's placeholder texts with localized strings.
            InitializeLanguage();
        }

        private void LauncherScreen_Load(object sender, EventArgs e)
        {
            SliderImage.ImageLocation = Paths.GetSliderImagePath("Subnautica.jpg");
        }

        private void InitializeLanguage()
        {
            TrayNotifyIconContextMenu_Show.Text = ZeroLanguage.Get("APP_TRAY_LIST_SHOW");
            TrayNotifyIconContextMenu_Logout.Text = ZeroLanguage.Get("APP_LOGOUT");

            SideBarSettingsFolderTxt.Text = ZeroLanguage.Get("APP_SIDEBAR_SETTINGS_FOLDER");
            tabPageSettings.Text = ZeroLanguage.Get("APP_HEADER_SETTINGS");
            tabPagePlugins.Text = ZeroLanguage.Get("APP_HEADER_PLUGINS");

            tabPageGame.Text = ZeroLanguage.Get("APP_HEADER_PLAY");
            tabPagePatreon.Text = ZeroLanguage.Get("APP_HEADER_PATREON");
            PlayBtn.Text = ZeroLanguage.Get("APP_PLAY");
        }

        #region Sol Menü

        /// <summary>
        /// Shows the Play button only on the Play tab. Plugins, Patreon and Settings load their sub
        /// form on each selection; the Play tab loads nothing.
        /// </summary>
        private void NavigationTabSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (NavigationTabSelector.SelectedIndex == (int)MainMenuNavigationType.Play)
            {
                PlayBtn.Visible = true;
            }
            else PlayBtn.Visible = false;

            switch (NavigationTabSelector.SelectedIndex)
            {

                case (int)MainMenuNavigationType.Plugins:
                    Theme.OpenSubForm(tabPagePlugins, FormType.LauncherMain_Plugins_Index);
                    break;
                case (int)MainMenuNavigationType.Patreon:
                    Theme.OpenSubForm(tabPagePatreon, FormType.LauncherMain_Patreon_Index);
                    break;
                case (int)MainMenuNavigationType.Settings:
                    // Settings always opens on the folders page inside the panel right of the
                    // sidebar, not on the tab page itself.
                    Theme.OpenSubForm(SettingsSubFormPanel, FormType.LauncherMain_Settings_Folders);
                    // Ayarlar içeriğini ekrana getirmek için.
                    break;
            }
        }

        #endregion

        #region Settings Menu
        private void SettingsFolderGeneral_Click(object sender, EventArgs e)
        {
            // Bu session yeniden açılacağı için panelde ki eski formu silecek.
            Theme.OpenSubForm(SettingsSubFormPanel, FormType.LauncherMain_Settings_Folders);
        }

        private void SettingsOptionsGeneral_Click(object sender, EventArgs e)
        {
            // Bu session yeniden açılacağı için panelde ki eski formu silecek.
            Theme.OpenSubForm(SettingsSubFormPanel, FormType.LauncherMain_Settings_Options);
        }

        #endregion Settings Menu

        #region Launcher Kapatma Olayları
        private void LauncherScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Killing the process also ends any AsyncPlay worker thread, which is a foreground
            // thread and would otherwise keep the process alive.
            Process.GetCurrentProcess().Kill();
        }

        #endregion Form Kapatma Olayları

        #region Hata Yakalama
        /// <summary>
        /// Runs on the worker thread. MessageBox.Show blocks that thread until the user closes the
        /// box, so the Play button is re-enabled only after the message is dismissed.
        /// </summary>
        private void ShowPlayingErrorMessage(string errorMessage)
        {
            MessageBox.Show(ZeroLanguage.Get(errorMessage), ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            SetBlockButtons(false);
        }

        #endregion Hata Yakalama

        #region Launcher Minimize Ayarları
        private void FormMinimize()
        {
            // Hiding the window removes it from the taskbar, so the tray icon becomes the only way
            // back to it.
            this.Hide();
            TrayNotifyIcon.Visible = true;
            TrayNotifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            TrayNotifyIcon.BalloonTipTitle = ZeroLanguage.Get("APP_TRAY_BALLON_TITLE");
            TrayNotifyIcon.BalloonTipText = ZeroLanguage.Get("APP_TRAY_BALLON_TEXT");
            // 500 is the requested balloon timeout in milliseconds; Windows may apply its own
            // minimum.
            TrayNotifyIcon.ShowBalloonTip(500);
        }

        private void LauncherScreen_Resize(object sender, EventArgs e)
        {
            // Resize also fires when the window is minimized, which is the only case that sends
            // the launcher to the tray.
            if (this.WindowState == FormWindowState.Minimized)
                FormMinimize();
        }

        private void TrayNotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Restoring the window and hiding the icon reverses FormMinimize; the Show menu item
            // does the same.
            Theme.BringToFront(this, true);
            TrayNotifyIcon.Visible = false;
        }

        private void TrayNotifyIconContextMenu_Logout_Click(object sender, EventArgs e)
        {
            Process.GetCurrentProcess().Kill();
        }

        private void TrayNotifyIconContextMenu_Show_Click(object sender, EventArgs e)
        {
            Theme.BringToFront(this, true);
            TrayNotifyIcon.Visible = false;
        }
        #endregion

        #region Oyun Oynatma/Boş Butonlar/Progress Bar/Launcher Versiyon Yükseltme
        /// <summary>
        /// Called from both the worker thread and its error paths, so every control change goes
        /// through Invoke. When blocked, the button shows the "opening game" text and cannot start
        /// a second run.
        /// </summary>
        private void SetBlockButtons(bool isBlock)
        {
            this.Invoke(new Action(() =>
            {
                if (isBlock)
                    PlayBtn.Text = ZeroLanguage.Get("APP_OPENING_GAME");
                else
                    PlayBtn.Text = ZeroLanguage.Get("APP_PLAY");
                PlayBtn.Enabled = !isBlock;
            }));
        }

        private void PlayBtn_Click(object sender, EventArgs e)
        {
            // A separate thread keeps the form responsive while AsyncPlay sleeps, downloads and
            // waits on installers.
            Thread thread = new Thread(AsyncPlay);
            thread.Start();
        }

        /// <summary>
        /// Each check returns early after showing its own message, and the finally block re-enables
        /// the Play button on every path, including after the game has started.
        /// </summary>
        private void AsyncPlay()
        {
            SetBlockButtons(true);
            try
            {
                // Platform  
                BasePlatform platform = BasePlatform.GetPlatform();
                if (platform == null)
                {
                    ShowPlayingErrorMessage("APP_INVALID_PLATFORM");
                    return;
                }

                // Platform çalışıyor mu;
                if (!platform.IsRunningPlatform())
                {
                    ShowPlayingErrorMessage("APP_NOT_OPENED_PLATFORM");
                    return;
                }

                // Oyun zaten çalışıyor mu;
                if (platform.IsRunningGame())
                {
                    ShowPlayingErrorMessage("APP_GAME_ALREADY_OPEN");
                    return;
                }

                // Eski versiyonu silmek için;
                if (File.Exists(Paths.GetNetbirdPath("netbird_console.exe")))
                {
                    // The presence of netbird_console.exe alone blocks play; nothing in this
                    // method removes it.
                    ShowPlayingErrorMessage("VERY_OLD_VERSION_DETECTED");
                    return;
                }

                if (IsDevelopment)
                {

                }
                else
                {
                    // Launcher versiyonu kontrol edilir;
                    if (Tools.CheckLauncherVersion() == VersionType.NewVersionFound)
                    {
                        // Launcher kapatılıyor;
                        Process.GetCurrentProcess().Kill();
                        return;
                    }
                    else
                    {
                        // Gerekli dosyalar indiriliyor. Netbird ise yükleniyor.
                        if (!DownloadDependencies())
                        {
                            ShowPlayingErrorMessage("APP_DEPENDENCIES_ERROR");
                            return;
                        }

                        // Netbird check
                        if (!InstallNetbird())
                        {
                            ShowPlayingErrorMessage("APP_NETWORK_INSTALL_FAILED");
                            return;
                        }

                        // Firewall check
                        if (!SetupFirewall(platform.GetGamePath()))
                        {
                            ShowPlayingErrorMessage("APP_FIREWALL_INSTALL_FAILED");
                            return;
                        }

                        // Version check
                        if (!platform.UpdateAssembly())
                            return; // platform kendi içinde hataları gösteriyor.

                        // Start Game
                        Thread.Sleep(500);
                        platform.StartGame();
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error($"AsyncPlay Exception: {ex}");
                // The exception message is passed to ShowPlayingErrorMessage as if it were a
                // language key.
                ShowPlayingErrorMessage(ex.Message);
            }
            finally
            {
                SetBlockButtons(false);
            }
        }

        /// <summary>
        /// Returns true only when every listed file exists with the expected size. State is reset
        /// first so a second Play press starts from zero progress. Existing files that match are
        /// counted as complete without downloading. Any other file is deleted and downloaded again,
        /// with up to three attempts.
        /// </summary>
        private bool DownloadDependencies()
        {
            try
            {
                IsRunNetbirdInstall = false;
                Downloads.Clear();
                TotalSize = Settings.Api.GetTotalFileSize();
                // Stops on a zero total before GetProgressPercent can divide by it.
                if (TotalSize == 0) return false;
                int countId = -1;
                int countDownload = 0;

                foreach (ApiDataDownloadItem file in Settings.Api.GetDownloadFiles())
                {
                    countId++;
                    // countId starts at -1 so the first file gets key 0. That key is also passed
                    // to the downloader and comes back as customData in the progress callback.
                    Downloads[countId] = 0;

                    // A zero expected size fails the whole run rather than treating the file as
                    // complete.
                    if (file.FileSize == 0) return false; // Crash önleyici yoksa 0-0 hata veriyor.

                    string filePath = Paths.GetLauncherGamePath(file.LocalPath, false);
                    string description = Path.GetFileName(filePath);

                    if (IsFileExists(filePath))
                    {
                        // Files flagged with CheckVersion must match both version and size to be
                        // kept; the other files only need a matching size.
                        if (file.CheckVersion)
                        {
                            if (IsFileVersionSame(filePath) &&
                            IsFileSizeSame(filePath, file.FileSize))
                            {
                                // A kept file counts its full size as done, so the bar jumps
                                // forward for it.
                                Downloads[countId] = file.FileSize;
                                SetProgress(GetProgressPercent(), description, false);
                                continue;
                            }
                        }
                        else
                        {
                            if (IsFileSizeSame(filePath, file.FileSize))
                            {
                                Downloads[countId] = file.FileSize;
                                SetProgress(GetProgressPercent(), description, false);
                                continue;
                            }
                        }

                        File.Delete(filePath);
                        // Short pause after deleting the file, before the download writes it
                        // again.
                        Thread.Sleep(100);
                    }

                    int retry = 0;
                    while (retry < 3)
                    {
                        // Each attempt resets this file's count so bytes from a failed attempt are
                        // not counted twice.
                        Downloads[countId] = 0;
                        SetProgress(GetProgressPercent(), description, false);
                        FileDownloader.DownloadFileAsync(file.RemoteUrl, filePath, this.Client_DownloadProgressChanged, null, countId);
                        FileDownloader.Wait();
                        // The existence check comes first because FileInfo.Length throws on a
                        // missing file; the && stops before it.
                        if (FileDownloader.IsSuccess() && IsFileExists(filePath) && IsFileSizeSame(filePath, file.FileSize))
                        {
                            break;
                        }
                        else
                        {
                            // A failed attempt waits 2.5 seconds. With three attempts, a file that
                            // never arrives costs at most three downloads and 7.5 seconds of
                            // waiting.
                            Thread.Sleep(2500);
                        }

                        retry++;
                    }

                    // Final check after the retries; if any single file is still missing or the
                    // wrong size, the method returns false.
                    if (!IsFileExists(filePath) || !IsFileSizeSame(filePath, file.FileSize))
                        return false;

                    if (file.TempName is string tempName)
                    {
                        if (tempName.Contains("netbird"))
                        {
                            IsRunNetbirdInstall = true; // Cancelled olduğunda bir daha indirilmeyecek.
                        }
                    }

                    // The version of the file just written is stored back on the download item.
                    file.CurrentVersion = GetFileVersion(filePath);
                    SetProgress(GetProgressPercent(), description, false);
                    // Counts only files actually downloaded; files kept through continue are not
                    // counted.
                    countDownload++;
                }

                // Eğer configde sorun yoksa netbird dosyalarına zaten ulaşmayacak.
                if (!NetBirdApi.Instance.IsExists())
                    IsRunNetbirdInstall = true;

                // Yüklenilen dosyaların dil dosyaları yüklenecek. Netbird a'dan sonra gelirse netbird dil dosyasını alamaz. O yüzden burada.
                // Burada indirilmediyse başlatılan da kontrol ediliyor.
                if (countDownload > 0)
                {
                    // Languages are reloaded only when something new was downloaded, so newly
                    // fetched language data is used without reloading on every launch.
                    ZeroLanguage.LoadLanguage(Tools.GetLanguage());
                }
            }
            catch (Exception ex)
            {
                Log.Error($"DownloadDependencies Exception: {ex}");
                // Failures also clear the bar and both labels.
                SetProgress(0, null, true, true);
                return false;
            }

            SetProgress(0, null, true, true);
            return true;
        }

        private bool IsFileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        private bool IsFileSizeSame(string filePath, long fileSize)
        {
            // Throws if the file does not exist; every caller checks IsFileExists first.
            return new FileInfo(filePath).Length == fileSize;
        }

        private bool IsFileVersionSame(string filePath)
        {
            var version = GetFileVersion(filePath);
            // A file without readable version info never counts as current, so it is downloaded
            // again.
            if (version.IsNull()) return false;
            // The file counts as current when Tools.CheckVersion returns false for it against the
            // API's version.
            return !Tools.CheckVersion(version, Settings.Api.Response.Version);
        }

        private string GetFileVersion(string filePath)
        {
            var fileVersion = FileVersionInfo.GetVersionInfo(filePath).FileVersion?.Trim();
            var productVersion = FileVersionInfo.GetVersionInfo(filePath).ProductVersion?.Trim();
            return fileVersion != "0.0.0.0" ? fileVersion : productVersion;
        }

        private bool IsCustomVersionSame(string localVersion, string customVersion)
        {
            return !Tools.CheckVersion(localVersion, customVersion);
        }

        /// <summary>
        /// Keeps the highest byte count seen for this file, so a late or repeated event cannot move
        /// the bar backwards.
        /// </summary>
        public void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e, object customData)
        {
            var dataId = Convert.ToInt32(customData);
            if (e.BytesReceived > Downloads[dataId])
            {
                Downloads[dataId] = e.BytesReceived;
            }

            SetProgress(GetProgressPercent(), null);
        }

        private int GetProgressPercent()
        {
            long result = 0;
            foreach (var item in Downloads)
            {
                result = result + item.Value;
            }
            // Result is in thousandths to match the bar's Maximum of 1000. Example: with TotalSize
            // 1000, one file done at 600 and another at 100 received, the sum is 700, so 700 /
            // 1000 * 1000 = 700, which is 70.0%.
            return (int)(result / TotalSize * 1000);
        }

        private void SetProgress(int percent, string description = null, bool isDownloading = true, bool clear = false)
        {
            // Skips the Invoke round trip when the bar value is unchanged and there is no label or
            // clear request. Most byte-level callbacks fall into that case.
            if (PercentBar.Value != percent || description != null || clear)
            {
                this.Invoke(new Action(() =>
                {
                    if (clear)
                    {
                        PercentBar.Value = 0;
                        ProgressPercentLabel.Text = null;
                        DownloadingFileLabel.Text = null;
                    }
                    else
                    {
                        PercentBar.Value = percent;
                        ProgressPercentLabel.Text = $"{Tools.CalculateThousandToPercent(percent)}%";
                        if (description != null)
                        {
                            // When isDownloading is true the name is wrapped by
                            // LauncherDownloading; the download loop passes false and shows the
                            // bare file name.
                            if (isDownloading)
                                DownloadingFileLabel.Text = ZeroLanguage.LauncherDownloading(description);
                            else
                                DownloadingFileLabel.Text = description;
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Runs the admin setup only when the first check fails. The result comes from checking
        /// again afterwards, so a cancelled or failed setup returns false.
        /// </summary>
        private bool SetupFirewall(string filePath)
        {
            // Firewall zaten doğruysa geçiyoruz.
            if (FirewallApi.IsSubnauticaFirewallOk(filePath))
                return true;

            FirewallApi.SetupFirewallWithAdminPerms(filePath);

            return FirewallApi.IsSubnauticaFirewallOk(filePath);
        }

        private bool InstallNetbird()
        {
            NetBirdApi.Instance.Refresh(); // Yükleniyor mu?

            // Setup runs when an install is still pending, when this run fetched Netbird or found
            // it missing, or when the installed version differs from the downloaded one.
            if (NetBirdApi.Instance.IsWaitingInstallation() || IsRunNetbirdInstall || !IsNetbirdSameVersionInstalled())
            {
                // Netbird yükleniyor. Eğer arayüz kapatılıp açılırsa tekrar netbird uyarısı.
                NetBirdApi.Instance.SetupNetbirdWithAdminPerms();
                // Waits one second, then refreshes the state so the final check sees the result of
                // the setup.
                Thread.Sleep(1000);
                NetBirdApi.Instance.Refresh();
            }

            // Install edilmiş son versiyon kontrol;
            return IsNetbirdSameVersionInstalled() && !NetBirdApi.Instance.IsWaitingInstallation();
        }

        private bool IsNetbirdSameVersionInstalled()
        {
            // Compares the installed netbird.exe with the downloaded netbird_temp.exe, so the
            // installed copy counts as current only when it matches what was just fetched.
            return IsCustomVersionSame(GetFileVersion(Paths.GetNetbirdPath("netbird.exe")), GetFileVersion(Paths.GetNetbirdPath("netbird_temp.exe")));
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the event handlers. The tab pages are added
        /// in the order Game, Patreon, Plugins, Settings.
        /// NavigationTabSelector_SelectedIndexChanged compares SelectedIndex with
        /// MainMenuNavigationType values, so this order decides which case runs. PercentBar.Maximum
        /// of 1000 matches the thousandths from GetProgressPercent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LauncherScreen));
            this.dividerOyna = new MaterialDivider();
            this.ProgressPercentLabel = new Label();
            this.NavigationTabSelector = new MaterialTabControl();
            this.tabPageGame = new TabPage();
            this.SliderImage = new PictureBox();
            this.tabPagePatreon = new TabPage();
            this.tabPagePlugins = new TabPage();
            this.tabPageSettings = new TabPage();
            this.SettingsSubFormPanel = new Panel();
            this.SideBarSettingsFolderGroup = new Panel();
            this.SideBarSettingsFolderTxt = new Label();
            this.SideBarSettingsFolderImg = new PictureBox();
            this.materialDivider3 = new MaterialDivider();
            this.materialDivider2 = new MaterialDivider();
            this.NavigationTab = new MaterialTabSelector();
            this.DownloadingFileLabel = new Label();
            this.PercentBar = new MaterialProgressBar();
            this.TrayNotifyIcon = new NotifyIcon(this.components);
            this.TrayNotifyIconContextMenu = new ContextMenuStrip(this.components);
            this.TrayNotifyIconContextMenu_Show = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.TrayNotifyIconContextMenu_Logout = new ToolStripMenuItem();
            this.materialDivider1 = new MaterialDivider();
            this.PlayBtn = new MaterialButton();
            this.NavigationTabSelector.SuspendLayout();
            this.tabPageGame.SuspendLayout();
            ((ISupportInitialize)(this.SliderImage)).BeginInit();
            this.tabPageSettings.SuspendLayout();
            this.SideBarSettingsFolderGroup.SuspendLayout();
            ((ISupportInitialize)(this.SideBarSettingsFolderImg)).BeginInit();
            this.TrayNotifyIconContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dividerOyna
            // 
            this.dividerOyna.BackColor = Color.FromArgb(31, 0, 0, 0);
            this.dividerOyna.Depth = 0;
            this.dividerOyna.Location = new Point(0, 531);
            this.dividerOyna.MouseState = MaterialSkin.MouseState.HOVER;
            this.dividerOyna.Name = "dividerOyna";
            this.dividerOyna.Size = new Size(901, 1);
            this.dividerOyna.TabIndex = 1;
            this.dividerOyna.Text = "materialDivider1";
            // 
            // ProgressPercentLabel
            // 
            this.ProgressPercentLabel.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.ProgressPercentLabel.ForeColor = Color.Transparent;
            this.ProgressPercentLabel.Location = new Point(713, 555);
            this.ProgressPercentLabel.Name = "ProgressPercentLabel";
            this.ProgressPercentLabel.RightToLeft = RightToLeft.Yes;
            this.ProgressPercentLabel.Size = new Size(182, 20);
            this.ProgressPercentLabel.TabIndex = 8;
            this.ProgressPercentLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // NavigationTabSelector
            // 
            this.NavigationTabSelector.Controls.Add(this.tabPageGame);
            this.NavigationTabSelector.Controls.Add(this.tabPagePatreon);
            this.NavigationTabSelector.Controls.Add(this.tabPagePlugins);
            this.NavigationTabSelector.Controls.Add(this.tabPageSettings);
            this.NavigationTabSelector.Depth = 0;
            this.NavigationTabSelector.Location = new Point(0, 65);
            this.NavigationTabSelector.Margin = new Padding(0);
            this.NavigationTabSelector.MouseState = MaterialSkin.MouseState.HOVER;
            this.NavigationTabSelector.Name = "NavigationTabSelector";
            this.NavigationTabSelector.SelectedIndex = 0;
            this.NavigationTabSelector.Size = new Size(901, 467);
            this.NavigationTabSelector.TabIndex = 13;
            this.NavigationTabSelector.SelectedIndexChanged += new EventHandler(this.NavigationTabSelector_SelectedIndexChanged);
            // 
            // tabPageGame
            // 
            this.tabPageGame.Controls.Add(this.SliderImage);
            this.tabPageGame.Location = new Point(4, 22);
            this.tabPageGame.Name = "tabPageGame";
            this.tabPageGame.Padding = new Padding(3);
            this.tabPageGame.Size = new Size(893, 441);
            this.tabPageGame.TabIndex = 0;
            this.tabPageGame.UseVisualStyleBackColor = true;
            // 
            // SliderImage
            // 
            this.SliderImage.Location = new Point(0, 0);
            this.SliderImage.Margin = new Padding(0);
            this.SliderImage.Name = "SliderImage";
            this.SliderImage.Size = new Size(901, 467);
            this.SliderImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.SliderImage.TabIndex = 0;
            this.SliderImage.TabStop = false;
            // 
            // tabPagePatreon
            // 
            this.tabPagePatreon.Location = new Point(4, 22);
            this.tabPagePatreon.Name = "tabPagePatreon";
            this.tabPagePatreon.Padding = new Padding(3);
            this.tabPagePatreon.Size = new Size(893, 441);
            this.tabPagePatreon.TabIndex = 5;
            this.tabPagePatreon.UseVisualStyleBackColor = true;
            // 
            // tabPagePlugins
            // 
            this.tabPagePlugins.Location = new Point(4, 22);
            this.tabPagePlugins.Name = "tabPagePlugins";
            this.tabPagePlugins.Size = new Size(893, 441);
            this.tabPagePlugins.TabIndex = 4;
            this.tabPagePlugins.Text = "Plugins";
            this.tabPagePlugins.UseVisualStyleBackColor = true;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.BackColor = Color.White;
            this.tabPageSettings.Controls.Add(this.SettingsSubFormPanel);
            this.tabPageSettings.Controls.Add(this.SideBarSettingsFolderGroup);
            this.tabPageSettings.Controls.Add(this.materialDivider3);
            this.tabPageSettings.Controls.Add(this.materialDivider2);
            this.tabPageSettings.Location = new Point(4, 22);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Padding = new Padding(3);
            this.tabPageSettings.Size = new Size(893, 441);
            this.tabPageSettings.TabIndex = 3;
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // SettingsSubFormPanel
            // 
            this.SettingsSubFormPanel.Location = new Point(201, 0);
            this.SettingsSubFormPanel.Name = "SettingsSubFormPanel";
            this.SettingsSubFormPanel.Size = new Size(698, 467);
            this.SettingsSubFormPanel.TabIndex = 14;
            // 
            // SideBarSettingsFolderGroup
            // 
            this.SideBarSettingsFolderGroup.Controls.Add(this.SideBarSettingsFolderTxt);
            this.SideBarSettingsFolderGroup.Controls.Add(this.SideBarSettingsFolderImg);
            this.SideBarSettingsFolderGroup.Cursor = Cursors.Hand;
            this.SideBarSettingsFolderGroup.Location = new Point(0, 0);
            this.SideBarSettingsFolderGroup.Name = "SideBarSettingsFolderGroup";
            this.SideBarSettingsFolderGroup.Size = new Size(199, 45);
            this.SideBarSettingsFolderGroup.TabIndex = 12;
            this.SideBarSettingsFolderGroup.Click += new EventHandler(this.SettingsFolderGeneral_Click);
            // 
            // SideBarSettingsFolderTxt
            // 
            this.SideBarSettingsFolderTxt.AutoSize = true;
            this.SideBarSettingsFolderTxt.Cursor = Cursors.Hand;
            this.SideBarSettingsFolderTxt.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.SideBarSettingsFolderTxt.ForeColor = Color.White;
            this.SideBarSettingsFolderTxt.Location = new Point(45, 15);
            this.SideBarSettingsFolderTxt.Name = "SideBarSettingsFolderTxt";
            this.SideBarSettingsFolderTxt.Size = new Size(76, 15);
            this.SideBarSettingsFolderTxt.TabIndex = 7;
            this.SideBarSettingsFolderTxt.Text = "[REDACTED]";
            this.SideBarSettingsFolderTxt.Click += new EventHandler(this.SettingsFolderGeneral_Click);
            // 
            // SideBarSettingsFolderImg
            // 
            this.SideBarSettingsFolderImg.Cursor = Cursors.Hand;
            this.SideBarSettingsFolderImg.Image = Properties.Resources.gamefolder;
            this.SideBarSettingsFolderImg.Location = new Point(10, 10);
            this.SideBarSettingsFolderImg.Name = "SideBarSettingsFolderImg";
            this.SideBarSettingsFolderImg.Size = new Size(25, 25);
            this.SideBarSettingsFolderImg.SizeMode = PictureBoxSizeMode.Zoom;
            this.SideBarSettingsFolderImg.TabIndex = 3;
            this.SideBarSettingsFolderImg.TabStop = false;
            this.SideBarSettingsFolderImg.Click += new EventHandler(this.SettingsFolderGeneral_Click);
            // 
            // materialDivider3
            // 
            this.materialDivider3.BackColor = Color.FromArgb(31, 0, 0, 0);
            this.materialDivider3.Depth = 0;
            this.materialDivider3.Location = new Point(0, 45);
            this.materialDivider3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialDivider3.Name = "materialDivider3";
            this.materialDivider3.Size = new Size(200, 1);
            this.materialDivider3.TabIndex = 8;
            this.materialDivider3.Text = "materialDivider1";
            // 
            // materialDivider2
            // 
            this.materialDivider2.BackColor = Color.FromArgb(31, 0, 0, 0);
            this.materialDivider2.Depth = 0;
            this.materialDivider2.Location = new Point(200, 0);
            this.materialDivider2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialDivider2.Name = "materialDivider2";
            this.materialDivider2.Size = new Size(1, 467);
            this.materialDivider2.TabIndex = 2;
            this.materialDivider2.Text = "materialDivider1";
            // 
            // NavigationTab
            // 
            this.NavigationTab.BackColor = Color.FromArgb(55, 71, 79);
            this.NavigationTab.BaseTabControl = this.NavigationTabSelector;
            this.NavigationTab.Cursor = Cursors.Default;
            this.NavigationTab.Depth = 0;
            this.NavigationTab.Location = new Point(0, 24);
            this.NavigationTab.MouseState = MaterialSkin.MouseState.HOVER;
            this.NavigationTab.Name = "NavigationTab";
            this.NavigationTab.Size = new Size(900, 40);
            this.NavigationTab.TabIndex = 14;
            this.NavigationTab.Text = "materialTabSelector1";
            // 
            // DownloadingFileLabel
            // 
            this.DownloadingFileLabel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DownloadingFileLabel.ForeColor = Color.Transparent;
            this.DownloadingFileLabel.Location = new Point(545, 535);
            this.DownloadingFileLabel.Name = "DownloadingFileLabel";
            this.DownloadingFileLabel.RightToLeft = RightToLeft.Yes;
            this.DownloadingFileLabel.Size = new Size(350, 20);
            this.DownloadingFileLabel.TabIndex = 16;
            this.DownloadingFileLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // PercentBar
            // 
            this.PercentBar.Depth = 0;
            this.PercentBar.Location = new Point(-1, 582);
            this.PercentBar.Maximum = 1000;
            this.PercentBar.MouseState = MaterialSkin.MouseState.HOVER;
            this.PercentBar.Name = "PercentBar";
            this.PercentBar.Size = new Size(902, 18);
            this.PercentBar.Step = 1;
            this.PercentBar.TabIndex = 1;
            // 
            // TrayNotifyIcon
            // 
            this.TrayNotifyIcon.ContextMenuStrip = this.TrayNotifyIconContextMenu;
            this.TrayNotifyIcon.Icon = ((Icon)(resources.GetObject("TrayNotifyIcon.Icon")));
            this.TrayNotifyIcon.MouseDoubleClick += new MouseEventHandler(this.TrayNotifyIcon_MouseDoubleClick);
            // 
            // TrayNotifyIconContextMenu
            // 
            this.TrayNotifyIconContextMenu.Items.AddRange(new ToolStripItem[] {
            this.TrayNotifyIconContextMenu_Show,
            this.toolStripSeparator1,
            this.TrayNotifyIconContextMenu_Logout});
            this.TrayNotifyIconContextMenu.Name = "TrayNotifyIconContextMenu";
            this.TrayNotifyIconContextMenu.Size = new Size(140, 54);
            // 
            // TrayNotifyIconContextMenu_Show
            // 
            this.TrayNotifyIconContextMenu_Show.Name = "TrayNotifyIconContextMenu_Show";
            this.TrayNotifyIconContextMenu_Show.Size = new Size(139, 22);
            this.TrayNotifyIconContextMenu_Show.Text = "[REDACTED]";
            this.TrayNotifyIconContextMenu_Show.Click += new EventHandler(this.TrayNotifyIconContextMenu_Show_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(136, 6);
            // 
            // TrayNotifyIconContextMenu_Logout
            // 
            this.TrayNotifyIconContextMenu_Logout.Name = "TrayNotifyIconContextMenu_Logout";
            this.TrayNotifyIconContextMenu_Logout.Size = new Size(139, 22);
            this.TrayNotifyIconContextMenu_Logout.Text = "[REDACTED]";
            this.TrayNotifyIconContextMenu_Logout.Click += new EventHandler(this.TrayNotifyIconContextMenu_Logout_Click);
            // 
            // materialDivider1
            // 
            this.materialDivider1.BackColor = Color.FromArgb(31, 0, 0, 0);
            this.materialDivider1.Depth = 0;
            this.materialDivider1.Location = new Point(0, 532);
            this.materialDivider1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialDivider1.Name = "materialDivider1";
            this.materialDivider1.Size = new Size(900, 1);
            this.materialDivider1.TabIndex = 19;
            this.materialDivider1.Text = "materialDivider1";
            // 
            // PlayBtn
            // 
            this.PlayBtn.AutoSize = false;
            this.PlayBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PlayBtn.Cursor = Cursors.Hand;
            this.PlayBtn.Depth = 0;
            this.PlayBtn.DrawShadows = true;
            this.PlayBtn.HighEmphasis = true;
            this.PlayBtn.Icon = null;
            this.PlayBtn.Location = new Point(375, 510);
            this.PlayBtn.Margin = new Padding(4, 6, 4, 6);
            this.PlayBtn.MouseState = MaterialSkin.MouseState.HOVER;
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.Size = new Size(150, 40);
            this.PlayBtn.TabIndex = 20;
            this.PlayBtn.Text = "[REDACTED]";
            this.PlayBtn.Type = MaterialButton.MaterialButtonType.Contained;
            this.PlayBtn.UseAccentColor = false;
            this.PlayBtn.UseVisualStyleBackColor = true;
            this.PlayBtn.Click += new EventHandler(this.PlayBtn_Click);
            // 
            // LauncherScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.materialDivider1);
            this.Controls.Add(this.PercentBar);
            this.Controls.Add(this.DownloadingFileLabel);
            this.Controls.Add(this.NavigationTab);
            this.Controls.Add(this.NavigationTabSelector);
            this.Controls.Add(this.ProgressPercentLabel);
            this.Controls.Add(this.dividerOyna);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LauncherScreen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Subnautica Multiplayer";
            this.FormClosing += new FormClosingEventHandler(this.LauncherScreen_FormClosing);
            this.Load += new EventHandler(this.LauncherScreen_Load);
            this.Resize += new EventHandler(this.LauncherScreen_Resize);
            this.NavigationTabSelector.ResumeLayout(false);
            this.tabPageGame.ResumeLayout(false);
            ((ISupportInitialize)(this.SliderImage)).EndInit();
            this.tabPageSettings.ResumeLayout(false);
            this.SideBarSettingsFolderGroup.ResumeLayout(false);
            this.SideBarSettingsFolderGroup.PerformLayout();
            ((ISupportInitialize)(this.SideBarSettingsFolderImg)).EndInit();
            this.TrayNotifyIconContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
