/*
 * Builds and updates one WinForms row per plugin on the launcher's plugins screen.
 * CreatePluginItem makes a fixed-size panel for a plugin id and names every child control
 * "{kind}_{UniqueId}". It places the row by the plugin's index and returns it for the caller to
 * add to PluginsPanel. ReloadPluginItem then writes the texts on the UI thread and queues
 * UpdateReleaseTime, which shows either the install/uninstall controls or the countdown controls,
 * depending on release state. Both find controls by name through FindItem, which caches results in
 * a static dictionary shared by all rows; nothing in this class removes ids or cached entries.
 */
using MaterialSkin.Controls;
using Subnautica.API.Features;
using Subnautica.API.Features.Helper;
using Subnautica.Multiplayer.Forms.SubForms;
using Subnautica.Multiplayer.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Subnautica.Multiplayer.Core
{
    /// <summary>
    /// All state is static, so every row on the screen shares one id list and one control cache.
    /// </summary>
    public class PluginItemContainer
    {
        /// <summary>
        /// Also sets the right-hand action column: 850 - 15 - 150 gives x = 685 for the buttons,
        /// wait-time panels and status icon.
        /// </summary>
        private static int PanelWidth = 850;
        /// <summary>
        /// Together with PanelSpaceTop this gives a vertical stride of 90 pixels per row.
        /// </summary>
        private static int PanelHeight = 70;

        /// <summary>
        /// Used as the row's left margin and as the right margin of the action column inside a row.
        /// </summary>
        private static int PanelSpaceLeft = 15;
        private static int PanelSpaceTop = 20;

        /// <summary>
        /// Offsets of the first row inside the parent. Row index 2 lands at x = 0 + 15 = 15, y = 60
        /// + 2 * 90 = 240.
        /// </summary>
        private static int PanelDefaultSpaceLeft = 0;
        private static int PanelDefaultSpaceTop = 60;

        /// <summary>
        /// Ids that already have a row; CreatePluginItem checks it to refuse a second row for the
        /// same id.
        /// </summary>
        private static List<string> PluginIds { get; set; } = new List<string>();

        /// <summary>
        /// Cache keyed by the same "{name}_{uniqueId}" string that CreatePluginItem gives each
        /// control as its Name.
        /// </summary>
        private static Dictionary<string, Control> Controls { get; set; } = new Dictionary<string, Control>();
        /// <summary>
        /// Builds the row with every control but no texts. ReloadPluginItem fills in the texts and
        /// UpdateReleaseTime sets visibility after the panel has been placed in PluginsPanel.
        /// </summary>
        public static Panel CreatePluginItem(ApiDataPluginItem plugin,
            Action<object, EventArgs> installClick, Action<object, EventArgs> uninstallClick)
        {
            // A repeated id yields null rather than a panel, so callers must check before adding
            // the result.
            if (IsExistsItem(plugin.UniqueId))
            {
                return null;
            }

            // The id is recorded before any control is built.
            PluginIds.Add(plugin.UniqueId);

            var panel = new Panel
            {
                Name = $"PluginItem_{plugin.UniqueId}",
                Size = new Size(PanelWidth, PanelHeight),
                Location = new Point(GetItemLocationX(plugin.Index), GetItemLocationY(plugin.Index)),
                BackColor = Color.FromArgb(55, 71, 79),
            };

            // Control names must match the keys FindItem builds, e.g. "Name" + "_" + id; renaming
            // either side breaks every later lookup.
            var name = new Label()
            {
                Name = $"Name_{plugin.UniqueId}",
                ForeColor = Color.DarkOrange,
                Size = new Size(250, 20),
                Location = new Point(65, 10),
            };

            var description = new Label()
            {
                Name = $"Description_{plugin.UniqueId}",
                ForeColor = Color.Silver,
                Size = new Size(360, 30),
                Location = new Point(65, 30),
            };

            // Has no Name, so FindItem cannot reach it; its image is set only here.
            var icon = new PictureBox
            {
                Location = new Point(10, 10),
                Size = new Size(50, 50),
                Image = Tools.GetImage(plugin.GetIconPath(), 50, 50),
                SizeMode = PictureBoxSizeMode.StretchImage,
            };

            // These four holders form a 2x2 grid: key texts at y 0 and values at y 30, in columns
            // at x 425 and 550.
            var downloadsPanel = new Panel
            {
                Size = new Size(125, 30),
                Location = new Point(425, 0),
            };
            var downloadValuesPanel = new Panel
            {
                Size = new Size(125, 30),
                Location = new Point(425, 30),
            };

            var authorPanel = new Panel
            {
                Size = new Size(125, 30),
                Location = new Point(550, 0)
            };

            var authorValuePanel = new Panel
            {
                Size = new Size(125, 30),
                Location = new Point(550, 30),
            };

            // Dock Fill makes the label cover its 125x30 holder. Bottom alignment puts the key
            // text right above the middle-aligned value below it.
            var downloadsLabel = new Label()
            {
                Name = $"DownloadKey_{plugin.UniqueId}",
                ForeColor = Color.White,
                Dock = DockStyle.Fill,
                Size = new Size(125, 30),
                TextAlign = ContentAlignment.BottomCenter,
            };
            downloadsPanel.Controls.Add(downloadsLabel);

            var authorKeyLabel = new Label()
            {
                Name = $"AuthorKey_{plugin.UniqueId}",
                ForeColor = Color.White,
                Dock = DockStyle.Fill,
                Size = new Size(125, 30),
                TextAlign = ContentAlignment.BottomCenter,
            };
            authorPanel.Controls.Add(authorKeyLabel);

            var downloadsValueLabel = new Label()
            {
                Name = $"DownloadValue_{plugin.UniqueId}",
                ForeColor = Color.Silver,
                Dock = DockStyle.Fill,
                Size = new Size(125, 30),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            downloadValuesPanel.Controls.Add(downloadsValueLabel);

            var authorValueLabel = new Label()
            {
                Name = $"AuthorValue_{plugin.UniqueId}",
                ForeColor = Color.Silver,
                Dock = DockStyle.Fill,
                Size = new Size(125, 30),
                TextAlign = ContentAlignment.MiddleCenter,
            };
            authorValuePanel.Controls.Add(authorValueLabel);

            // Shares the slot (685, 10) with waitTimeInfoPanel. UpdateReleaseTime decides which of
            // the two is visible.
            var iconInfo = new PictureBox()
            {
                Name = $"InstallInfoIcon_{plugin.UniqueId}",
                Location = new Point(PanelWidth - PanelSpaceLeft - 150, 10),
                Size = new Size(20, 20),
                SizeMode = PictureBoxSizeMode.StretchImage,
            };

            // x 715 puts the text just right of the 20-pixel status icon at x 685, with a 10-pixel
            // gap.
            var infoLabel = new Label()
            {
                Name = $"InstallInfoLabel_{plugin.UniqueId}",
                ForeColor = Color.Silver,
                Size = new Size(125, 30),
                Location = new Point(715, 12),
            };

            var downloadBtn = new MaterialButton
            {
                Name = $"DownloadBtn_{plugin.UniqueId}",
            };
            // The lambda calls installClick only when clicked, so a null callback fails on the
            // first click, not here.
            downloadBtn.Click += (sender, e) => installClick.Invoke(sender, e);
            downloadBtn.Size = new Size(150, 25);
            // AutoSize off keeps the button at 150x25 so it stays inside its slot at (685, 35).
            downloadBtn.AutoSize = false;
            downloadBtn.Location = new Point(PanelWidth - PanelSpaceLeft - 150, 35);
            downloadBtn.Type = MaterialButton.MaterialButtonType.Contained;
            downloadBtn.Cursor = Cursors.Hand;

            // A plain Button, fetched later through GetButton. It shares position (685, 35) with
            // downloadBtn and waitTimePanel.
            var removeBtn = new Button
            {
                Name = $"RemoveBtn_{plugin.UniqueId}",
            };
            removeBtn.Click += (sender, e) => uninstallClick.Invoke(sender, e);
            removeBtn.FlatStyle = FlatStyle.Flat;
            removeBtn.Cursor = Cursors.Hand;
            removeBtn.Location = new Point(PanelWidth - PanelSpaceLeft - 150, 35);
            removeBtn.Size = new Size(150, 25);
            removeBtn.Font = new Font("Nirmala UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            removeBtn.BackColor = Color.FromArgb(220, 53, 69);
            removeBtn.ForeColor = Color.White;

            removeBtn.FlatAppearance.BorderSize = 0;

            // Shown by ReloadPluginItem only for server plugins. It opens the explanation box
            // through the filled label inside it.
            var serverHostPanel = new Panel
            {
                Name = $"ServerHostPanel_{plugin.UniqueId}",
                Size = new Size(110, 20),
                Location = new Point(315, 10),
                Cursor = Cursors.Hand,
                BorderStyle = BorderStyle.FixedSingle
            };

            var serverHostLabel = new Label
            {
                Name = $"ServerHostLabel_{plugin.UniqueId}",
                ForeColor = Color.DarkOrange,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
            };
            // The label fills the panel, so clicks on the badge reach this handler rather than the
            // panel.
            serverHostLabel.Click += ServerHostLabel_Click;
            serverHostPanel.Controls.Add(serverHostLabel);

            // Overlaps the status icon slot. It is shown only while the plugin is unreleased.
            var waitTimeInfoPanel = new Panel()
            {
                Name = $"WaitTimeInfoPanel_{plugin.UniqueId}",
                Location = new Point(PanelWidth - PanelSpaceLeft - 150, 10),
                Size = new Size(150, 25),
            };

            var waitTimeInfoLabel = new Label()
            {
                Name = $"WaitTimeInfoText_{plugin.UniqueId}",
                ForeColor = Color.Silver,
                Dock = DockStyle.Fill,
                Cursor = Cursors.Hand,
                TextAlign = ContentAlignment.MiddleCenter,
            };

            // Clicking the early-access text opens the external help page.
            waitTimeInfoLabel.Click += WaitTimeInfoText_Click;

            waitTimeInfoPanel.Controls.Add(waitTimeInfoLabel);

            var waitTimePanel = new Panel()
            {
                Name = $"WaitTimePanel_{plugin.UniqueId}",
                Location = new Point(PanelWidth - PanelSpaceLeft - 150, 35),
                Size = new Size(150, 25),
            };

            var waitTimeLabel = new Label()
            {
                Name = $"WaitTimeText_{plugin.UniqueId}",
                ForeColor = Color.DarkOrange,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
            };

            waitTimePanel.Controls.Add(waitTimeLabel);

            CustomFontTool.SetLabelFont(name, FontStyle.Bold, 12, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(description, FontStyle.Bold, 9F, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(downloadsLabel, FontStyle.Bold, 11, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(authorKeyLabel, FontStyle.Bold, 11, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(downloadsValueLabel, FontStyle.Bold, 9, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(authorValueLabel, FontStyle.Bold, 9, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(infoLabel, FontStyle.Bold, 9F, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(serverHostLabel, FontStyle.Bold, 8F, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(waitTimeLabel, FontStyle.Bold, 9, CustomFontTool.CustomFontType.Roboto);
            CustomFontTool.SetLabelFont(waitTimeInfoLabel, FontStyle.Bold, 9, CustomFontTool.CustomFontType.Roboto);

            // Controls added earlier sit higher in the z-order. Before UpdateReleaseTime sets
            // visibility, downloadBtn covers removeBtn and waitTimePanel in the shared slot.
            panel.Controls.Add(name);
            panel.Controls.Add(description);
            panel.Controls.Add(icon);

            panel.Controls.Add(downloadsPanel);
            panel.Controls.Add(authorPanel);
            panel.Controls.Add(downloadValuesPanel);
            panel.Controls.Add(authorValuePanel);

            panel.Controls.Add(downloadBtn);
            panel.Controls.Add(removeBtn);
            panel.Controls.Add(iconInfo);
            panel.Controls.Add(infoLabel);
            panel.Controls.Add(serverHostPanel);
            panel.Controls.Add(waitTimePanel);
            panel.Controls.Add(waitTimeInfoPanel);

            return panel;
        }

        /// <summary>
        /// Click handler for the server-only badge; it shows a localized info box.
        /// </summary>
        private static void ServerHostLabel_Click(object sender, EventArgs e)
        {
            MessageBox.Show(ZeroLanguage.Get("APP_PLUGIN_ONLY_SERVER_HOST_DESCRIPTION"),
                ZeroLanguage.Get("APP_PLUGIN_ONLY_SERVER_HOST_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Passes a fixed address string to Process.Start.
        /// </summary>
        private static void WaitTimeInfoText_Click(object sender, EventArgs e)
        {
            Process.Start("https://docs.modhub.example/overview/plugins");
        }

        /// <summary>
        /// Invoke blocks the caller until the UI thread has run the lambda, so this may be called
        /// from a worker thread. Text keys come from LanguageCode, e.g. code "X" reads "X_NAME" and
        /// "X_DESCRIPTION". It always returns true. If the row is not yet in PluginsPanel, GetLabel
        /// returns null and the assignment throws.
        /// </summary>
        public static bool ReloadPluginItem(ApiDataPluginItem plugin)
        {
            LauncherPluginsScreen.GetInstance().Invoke(new Action(() =>
            {
                GetLabel(plugin.UniqueId, "Name").Text = ZeroLanguage.Get(plugin.LanguageCode + "_NAME");
                GetLabel(plugin.UniqueId, "Description").Text = ZeroLanguage.Get(plugin.LanguageCode + "_DESCRIPTION");
                GetLabel(plugin.UniqueId, "DownloadKey").Text = ZeroLanguage.Get("APP_PLUGIN_DOWNLOADS");
                GetLabel(plugin.UniqueId, "AuthorKey").Text = ZeroLanguage.Get("APP_PLUGIN_AUTHOR");
                GetLabel(plugin.UniqueId, "WaitTimeInfoText").Text = ZeroLanguage.Get("APP_PLUGIN_EARLY_ACCESS");
                GetLabel(plugin.UniqueId, "DownloadValue").Text = plugin.Downloads.ToString();
                GetLabel(plugin.UniqueId, "AuthorValue").Text = plugin.Author;
                GetLabel(plugin.UniqueId, "ServerHostLabel").Text = ZeroLanguage.Get("APP_PLUGIN_ONLY_SERVER_HOST_NAME");
                GetPanel(plugin.UniqueId, "ServerHostPanel").Visible = plugin.IsServerPlugin();
            }));

            // Queued only after the texts are written, so the release state is applied to a row
            // that already has its labels.
            UpdateReleaseTime(plugin);

            return true;
        }

        /// <summary>
        /// BeginInvoke returns at once, so callers are not held up. Repeated calls refresh the
        /// countdown text and switch the layout when the release state changes.
        /// </summary>
        public static void UpdateReleaseTime(ApiDataPluginItem plugin)
        {
            LauncherPluginsScreen.GetInstance().BeginInvoke(new Action(() =>
            {
                var icon = GetImage(plugin.UniqueId, "InstallInfoIcon");
                var eventLabel = GetLabel(plugin.UniqueId, "InstallInfoLabel");
                var waitTimeInfoPanel = GetPanel(plugin.UniqueId, "WaitTimeInfoPanel");
                var waitTimePanel = GetPanel(plugin.UniqueId, "WaitTimePanel");
                var waitTimeText = GetLabel(plugin.UniqueId, "WaitTimeText");
                var downloadBtn = GetMaterialButton(plugin.UniqueId, "DownloadBtn");
                var removeBtn = GetButton(plugin.UniqueId, "RemoveBtn");

                // Released: show the status icon and text, hide both wait-time panels, and enable
                // and label both buttons. Only one of the two buttons is shown, chosen by install
                // state.
                if (plugin.IsReleased())
                {
                    icon.Visible = true;
                    eventLabel.Visible = true;

                    waitTimeInfoPanel.Visible = false;
                    waitTimePanel.Visible = false;
                    downloadBtn.Enabled = true;
                    removeBtn.Enabled = true;

                    downloadBtn.Text = ZeroLanguage.Get("APP_PLUGIN_INSTALL");
                    removeBtn.Text = ZeroLanguage.Get("APP_PLUGIN_UNINSTALL");

                    // Installed shows the check icon and the uninstall button. Otherwise the
                    // information icon and the install button are shown.
                    if (plugin.IsInstalled())
                    {
                        icon.Image = Tools.GetImage(Resources.check, 20, 20);
                        eventLabel.Text = ZeroLanguage.Get("APP_PLUGIN_INSTALLED");
                        downloadBtn.Visible = false;
                        removeBtn.Visible = true;
                    }
                    else
                    {
                        icon.Image = Tools.GetImage(Resources.information, 20, 20);
                        eventLabel.Text = ZeroLanguage.Get("APP_PLUGIN_NOT_INSTALLED");
                        downloadBtn.Visible = true;
                        removeBtn.Visible = false;
                    }
                }
                else
                {
                    // Unreleased: show the countdown panels if they are hidden.
                    if (!waitTimeInfoPanel.Visible)
                    {
                        waitTimeInfoPanel.Visible = true;
                        waitTimePanel.Visible = true;
                    }

                    // A visible status icon marks the released layout. Hiding it together with the
                    // label and both buttons clears the shared slots for the countdown panels.
                    if (icon.Visible)
                    {
                        icon.Visible = false;
                        eventLabel.Visible = false;

                        downloadBtn.Visible = false;
                        removeBtn.Visible = false;
                    }

                    // The countdown text is rewritten on every call while the plugin is
                    // unreleased.
                    waitTimeText.Text = plugin.GetLeftReleaseTime();
                }
            }));
        }

        /// <summary>
        /// Each typed getter returns null when the lookup finds nothing or the control is of a
        /// different type.
        /// </summary>
        private static Label GetLabel(string uniqueId, string name)
        {
            return FindItem(uniqueId, name) as Label;
        }

        private static PictureBox GetImage(string uniqueId, string name)
        {
            return FindItem(uniqueId, name) as PictureBox;
        }

        private static Button GetButton(string uniqueId, string name)
        {
            return FindItem(uniqueId, name) as Button;
        }

        private static MaterialButton GetMaterialButton(string uniqueId, string name)
        {
            return FindItem(uniqueId, name) as MaterialButton;
        }
        private static Panel GetPanel(string uniqueId, string name)
        {
            return FindItem(uniqueId, name) as Panel;
        }

        /// <summary>
        /// Find is called with searchAllChildren true, so labels nested in holder panels, such as
        /// "DownloadKey_p1" inside downloadsPanel, are found too.
        /// </summary>
        private static Control FindItem(string uniqueId, string name)
        {
            string key = GetKey(name, uniqueId);
            if (Controls.TryGetValue(key, out var control))
            {
                return control;
            }

            // The first lookup result for a key is stored, even when Find returns null, and is
            // never refreshed. The row must already be inside PluginsPanel before the first
            // ReloadPluginItem or UpdateReleaseTime call for that plugin.
            Controls[key] = LauncherPluginsScreen.GetInstance().PluginsPanel.Controls.Find(key, true).FirstOrDefault();

            return Controls[key];
        }

        private static bool IsExistsItem(string uniqueId)
        {
            // A linear, case-sensitive search over every id added so far.
            return PluginIds.Contains(uniqueId);
        }

        /// <summary>
        /// The name comes first, then the id: ("WaitTimeText", "p1") gives "WaitTimeText_p1",
        /// matching the Name set at creation.
        /// </summary>
        private static string GetKey(string name, string uniqueId)
        {
            return $"{name}_{uniqueId}";
        }

        /// <summary>
        /// The index is ignored; every row starts at x = 15.
        /// </summary>
        private static int GetItemLocationX(int index)
        {
            return PanelDefaultSpaceLeft + PanelSpaceLeft;
        }

        /// <summary>
        /// Index 0 gives y = 60 and index 3 gives 60 + 3 * 90 = 330. Equal indexes overlap.
        /// </summary>
        private static int GetItemLocationY(int index)
        {
            return PanelDefaultSpaceTop + index * (PanelHeight + PanelSpaceTop);
        }
    }
}
