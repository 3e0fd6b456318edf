/*
 * Runs the launcher's startup sequence on a worker thread. The sequence creates the working
 * directories, loads the language, checks the credits page and the launcher version, downloads
 * slider images and plugin assets, then opens the main launcher form. Each stage reports through
 * SetProgress, which moves UI updates onto the form's thread with Invoke. Any failed stage shows a
 * localized error box and ends the whole process through CloseForm.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Subnautica.API.Enums;
using Subnautica.API.Features;
using Subnautica.Multiplayer.Core;
using static Subnautica.Multiplayer.Core.Type.EnumTypes;

namespace Subnautica.Multiplayer {
	public partial class FirstScreen : Form {
		public FirstScreen() {
			InitializeComponent();

			Core.Theme.SetTheme(this, false);
			InitializeConfig();
		}

		private void InitializeConfig() {
			Settings.IsAppLog = true;
			Settings.LauncherVersion = Application.ProductVersion;
		}

		/// <summary>
		/// The startup work runs on its own thread so the form can paint while it blocks on disk
		/// and network, which is why every control change from that work goes through Invoke.
		/// </summary>
		private void FirstScreen_Load(object sender, EventArgs e) {
			Thread thread = new Thread(AsyncLoadForm);
			thread.Start();
		}

		/// <summary>
		/// Each check below returns right after CloseForm, so a later stage only runs when every
		/// earlier one succeeded.
		/// </summary>
		private void AsyncLoadForm() {
			SetProgress(ZeroLanguage.Get("APP_BOOT_CREATE_FILES"), 18);
			Directory.CreateDirectory(Paths.GetLauncherRootPath());
			Directory.CreateDirectory(Paths.GetLauncherSubnauticaPath());
			Directory.CreateDirectory(Paths.GetLauncherApplicationPath());
			Directory.CreateDirectory(Paths.GetLauncherGamePath());
			Directory.CreateDirectory(Paths.GetGameDependenciesPath());
			Directory.CreateDirectory(Paths.GetGamePluginsPath());
			Directory.CreateDirectory(Paths.GetGamePluginDownloadsPath());
			Directory.CreateDirectory(Paths.GetGameLogsPath());
			Directory.CreateDirectory(Paths.GetLauncherLogPath());
			Directory.CreateDirectory(Paths.GetLauncherLanguagePath());
			Directory.CreateDirectory(Paths.GetSliderImagePath(""));
			Directory.CreateDirectory(Paths.GetLauncherTempPath());
			Directory.CreateDirectory(Paths.GetLauncherGameCorePath());

			bool langRes = ZeroLanguage.LoadLanguage(Tools.GetLanguage());

			if (!langRes) {
				MessageBox.Show(ZeroLanguage.Get("APP_LANGUAGE_READING_ERROR"), ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				CloseForm();
				return;
			}

			SetProgress(ZeroLanguage.Get("APP_CHECKING_VERSION"), 39);
			Invoke(new Action(() => {
				VersionTxt.Text = Tools.GetLauncherVersion(true);
				AuthorTxt.Text = Tools.GetLauncherAuthor(true);
			}));

			VersionType creditsPage = Tools.CheckCreditsPage();
			// Any result other than NewVersionNotFound aborts, and the suffix 0x003 tells this
			// failure apart from the plain connection error.
			if (creditsPage != VersionType.NewVersionNotFound) {
				MessageBox.Show(ZeroLanguage.Get("APP_SERVER_CONNECTION_FAIL") + "\n0x003", ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				CloseForm();
				return;
			}

			VersionType launcherVersion = Tools.CheckLauncherVersion();
			// A VersionType value not listed in the switch shows no message but still closes the
			// process.
			if (launcherVersion != VersionType.NewVersionNotFound) {
				Thread.Sleep(500);
				switch (launcherVersion) {
					case VersionType.EmptyContent:
					case VersionType.ExceptionError: {
						MessageBox.Show(ZeroLanguage.Get("APP_SERVER_CONNECTION_FAIL"), ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
						break;
					case VersionType.SerializeError: {
						MessageBox.Show(ZeroLanguage.Get("APP_SERVER_CONFIGURATION_INVALID"), ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
						break;
					case VersionType.NewVersionFound: {
						MessageBox.Show("A new update has been detected. Please re-download the mod from our website. https://mod-site.example", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
						break;
				}

				CloseForm();
				return;
			}

			SetProgress(ZeroLanguage.Get("APP_ASSETS_FILE_DOWNLOADING"), 65);
			try {
				// An existing slider file is kept as is, with no size check, unlike the plugin
				// assets below.
				foreach (var asset in Settings.Api.Response.Assets) {
					string assetPath = Paths.GetSliderImagePath(asset.Path.ToString());
					// A server-supplied path such as "..\x.png" resolves outside the slider
					// folder, so the containment check throws and the catch aborts startup.
					if (!IsInsideFolder(Paths.GetSliderImagePath(""), assetPath)) {
						throw new InvalidDataException($"Slider image path is outside the slider folder: {asset.Path}");
					}

					if (File.Exists(assetPath)) {
						continue;
					}

					FileDownloader.DownloadFile(asset.Url.ToString(), assetPath);
				}
			}
			catch (Exception ex) {
				Log.Error($"Slider Image Download Error: {ex}");
				MessageBox.Show(ZeroLanguage.Get("APP_SERVER_CONNECTION_FAIL"), ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				CloseForm();
				return;
			}

			SetProgress(ZeroLanguage.Get("APP_ASSETS_FILE_DOWNLOADING"), 87);
			try {
				foreach (var plugin in Settings.Api.GetPlugins()) {
					foreach (var pluginAsset in plugin.Assets) {
						FileInfo fi = new FileInfo(pluginAsset.FinalPath.ToString());

						// A plugin asset is downloaded again when it is missing or its length
						// differs from the expected Size.
						if (!fi.Exists || fi.Exists && fi.Length != pluginAsset.Size) {
							FileDownloader.DownloadFile(pluginAsset.Url.ToString(), pluginAsset.FinalPath.ToString());
						}

						// FileInfo caches Exists and Length from its first read, so it must be
						// refreshed before checking whether the download produced the file.
						fi.Refresh();

						if (!fi.Exists) {
							throw new Exception("None");
						}
					}
				}
			}
			catch (Exception ex) {
				Log.Error($"Plugin Image Download Error: {ex}");
				MessageBox.Show(ZeroLanguage.Get("APP_SERVER_CONNECTION_FAIL"), ZeroLanguage.Get("APP_PROCESS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				CloseForm();
				return;
			}

			SetProgress(ZeroLanguage.Get("APP_OPENING_LAUNCHER"), 100);
			Theme.OpenForm(this, FormType.LauncherMain);
		}

		/// <summary>
		/// An empty base means the current directory. The appended separator stops a root such as
		/// "C:\a" from matching "C:\ab\f.png". The comparison ignores case.
		/// </summary>
		private static bool IsInsideFolder(string basePath, string path) {
			string root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// An empty description keeps the current text, and the default percent of -1 leaves the
		/// bar unchanged. Callers pass 18 to 100, which stays within the bar's default 0 to 100
		/// range.
		/// </summary>
		private void SetProgress(string description, int percent = -1) {
			Invoke(new Action(() => {
				if (description.Length > 0) {
					DescriptionTxt.Text = description;
				}

				if (percent > -1) {
					PercentBar.Value = percent;
				}
			}));
		}

		private void FirstScreen_FormClosing(object sender, FormClosingEventArgs e) {
			CloseForm();
		}

		/// <summary>
		/// Killing the current process stops the worker thread as well, so closing the window at
		/// any stage ends the application without running further code.
		/// </summary>
		private void CloseForm() {
			Process.GetCurrentProcess().Kill();
		}
	}
}
