namespace Subnautica.Multiplayer.Forms.SubForms
{
    partial class LauncherPluginsScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PluginsPanel = new Subnautica.Multiplayer.Core.Controls.CustomPanel();
            this.ReleaseTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // PluginsPanel
            // 
            this.PluginsPanel.AutoScroll = true;
            this.PluginsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PluginsPanel.Location = new System.Drawing.Point(0, 0);
            this.PluginsPanel.Name = "PluginsPanel";
            this.PluginsPanel.Size = new System.Drawing.Size(893, 441);
            this.PluginsPanel.TabIndex = 0;
            // 
            // ReleaseTimer
            // 
            this.ReleaseTimer.Interval = 1000;
            this.ReleaseTimer.Tick += new System.EventHandler(this.ReleaseTimer_Tick);
            // 
            // LauncherPluginsScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(893, 441);
            this.Controls.Add(this.PluginsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LauncherPluginsScreen";
            this.Text = "LauncherPluginsScreen";
            this.Load += new System.EventHandler(this.LauncherPluginsScreen_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public Subnautica.Multiplayer.Core.Controls.CustomPanel PluginsPanel;
        private System.Windows.Forms.Timer ReleaseTimer;
    }
}
