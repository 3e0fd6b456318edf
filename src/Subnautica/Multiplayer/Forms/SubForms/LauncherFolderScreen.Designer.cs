namespace Subnautica.Multiplayer.Forms.SubForms
{
    partial class LauncherFolderScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LauncherFolderScreen));
            this.AppLogsFolderTxt = new System.Windows.Forms.Label();
            this.SaveFolderTxt = new System.Windows.Forms.Label();
            this.GameLogsFolderTxt = new System.Windows.Forms.Label();
            this.GameLogsFolderImg = new System.Windows.Forms.PictureBox();
            this.SaveFolderImg = new System.Windows.Forms.PictureBox();
            this.AppLogsFolderImg = new System.Windows.Forms.PictureBox();
            this.CreateLogFileBtn = new MaterialSkin.Controls.MaterialButton();
            this.DebuggingTimer = new System.Windows.Forms.Timer(this.components);
            this.LanguageCmbx = new MaterialSkin.Controls.MaterialComboBox();
            this.LogsTitleTxt = new System.Windows.Forms.Label();
            this.DebugTitleTxt = new System.Windows.Forms.Label();
            this.DebugDescriptionTxt = new System.Windows.Forms.Label();
            this.LanguageTitleTxt = new System.Windows.Forms.Label();
            this.LanguageDescriptionTxt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.GameLogsFolderImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveFolderImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AppLogsFolderImg)).BeginInit();
            this.SuspendLayout();
            // 
            // AppLogsFolderTxt
            // 
            this.AppLogsFolderTxt.AutoSize = true;
            this.AppLogsFolderTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AppLogsFolderTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.AppLogsFolderTxt.ForeColor = System.Drawing.Color.White;
            this.AppLogsFolderTxt.Location = new System.Drawing.Point(540, 60);
            this.AppLogsFolderTxt.Name = "AppLogsFolderTxt";
            this.AppLogsFolderTxt.Size = new System.Drawing.Size(90, 16);
            this.AppLogsFolderTxt.TabIndex = 3;
            this.AppLogsFolderTxt.Text = "[REDACTED]";
            this.AppLogsFolderTxt.Click += new System.EventHandler(this.AppLogFolder_Click);
            // 
            // SaveFolderTxt
            // 
            this.SaveFolderTxt.AutoSize = true;
            this.SaveFolderTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveFolderTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.SaveFolderTxt.ForeColor = System.Drawing.Color.White;
            this.SaveFolderTxt.Location = new System.Drawing.Point(60, 60);
            this.SaveFolderTxt.Name = "SaveFolderTxt";
            this.SaveFolderTxt.Size = new System.Drawing.Size(90, 16);
            this.SaveFolderTxt.TabIndex = 7;
            this.SaveFolderTxt.Text = "[REDACTED]";
            this.SaveFolderTxt.Click += new System.EventHandler(this.SaveFolder_Click);
            // 
            // GameLogsFolderTxt
            // 
            this.GameLogsFolderTxt.AutoSize = true;
            this.GameLogsFolderTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GameLogsFolderTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.GameLogsFolderTxt.ForeColor = System.Drawing.Color.White;
            this.GameLogsFolderTxt.Location = new System.Drawing.Point(300, 60);
            this.GameLogsFolderTxt.Name = "GameLogsFolderTxt";
            this.GameLogsFolderTxt.Size = new System.Drawing.Size(90, 16);
            this.GameLogsFolderTxt.TabIndex = 9;
            this.GameLogsFolderTxt.Text = "[REDACTED]";
            this.GameLogsFolderTxt.Click += new System.EventHandler(this.GameLogFolder_Click);
            // 
            // GameLogsFolderImg
            // 
            this.GameLogsFolderImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GameLogsFolderImg.Image = ((System.Drawing.Image)(resources.GetObject("GameLogsFolderImg.Image")));
            this.GameLogsFolderImg.Location = new System.Drawing.Point(250, 50);
            this.GameLogsFolderImg.Name = "GameLogsFolderImg";
            this.GameLogsFolderImg.Size = new System.Drawing.Size(40, 40);
            this.GameLogsFolderImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.GameLogsFolderImg.TabIndex = 8;
            this.GameLogsFolderImg.TabStop = false;
            this.GameLogsFolderImg.Click += new System.EventHandler(this.GameLogFolder_Click);
            // 
            // SaveFolderImg
            // 
            this.SaveFolderImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveFolderImg.Image = ((System.Drawing.Image)(resources.GetObject("SaveFolderImg.Image")));
            this.SaveFolderImg.Location = new System.Drawing.Point(15, 50);
            this.SaveFolderImg.Name = "SaveFolderImg";
            this.SaveFolderImg.Size = new System.Drawing.Size(40, 40);
            this.SaveFolderImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SaveFolderImg.TabIndex = 6;
            this.SaveFolderImg.TabStop = false;
            this.SaveFolderImg.Click += new System.EventHandler(this.SaveFolder_Click);
            // 
            // AppLogsFolderImg
            // 
            this.AppLogsFolderImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AppLogsFolderImg.Image = ((System.Drawing.Image)(resources.GetObject("AppLogsFolderImg.Image")));
            this.AppLogsFolderImg.Location = new System.Drawing.Point(490, 50);
            this.AppLogsFolderImg.Name = "AppLogsFolderImg";
            this.AppLogsFolderImg.Size = new System.Drawing.Size(40, 40);
            this.AppLogsFolderImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.AppLogsFolderImg.TabIndex = 2;
            this.AppLogsFolderImg.TabStop = false;
            this.AppLogsFolderImg.Click += new System.EventHandler(this.AppLogFolder_Click);
            // 
            // CreateLogFileBtn
            // 
            this.CreateLogFileBtn.AutoSize = false;
            this.CreateLogFileBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CreateLogFileBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CreateLogFileBtn.Depth = 0;
            this.CreateLogFileBtn.DrawShadows = true;
            this.CreateLogFileBtn.HighEmphasis = true;
            this.CreateLogFileBtn.Icon = null;
            this.CreateLogFileBtn.Location = new System.Drawing.Point(15, 195);
            this.CreateLogFileBtn.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.CreateLogFileBtn.MouseState = MaterialSkin.MouseState.HOVER;
            this.CreateLogFileBtn.Name = "CreateLogFileBtn";
            this.CreateLogFileBtn.Size = new System.Drawing.Size(300, 40);
            this.CreateLogFileBtn.TabIndex = 16;
            this.CreateLogFileBtn.Text = "[REDACTED]";
            this.CreateLogFileBtn.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.CreateLogFileBtn.UseAccentColor = false;
            this.CreateLogFileBtn.UseVisualStyleBackColor = true;
            this.CreateLogFileBtn.Click += new System.EventHandler(this.CreateLogFileBtn_Click);
            // 
            // DebuggingTimer
            // 
            this.DebuggingTimer.Interval = 1000;
            this.DebuggingTimer.Tick += new System.EventHandler(this.DebuggingTimer_Tick);
            // 
            // LanguageCmbx
            // 
            this.LanguageCmbx.AutoResize = false;
            this.LanguageCmbx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.LanguageCmbx.Depth = 0;
            this.LanguageCmbx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.LanguageCmbx.DropDownHeight = 174;
            this.LanguageCmbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LanguageCmbx.DropDownWidth = 121;
            this.LanguageCmbx.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LanguageCmbx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.LanguageCmbx.FormattingEnabled = true;
            this.LanguageCmbx.IntegralHeight = false;
            this.LanguageCmbx.ItemHeight = 43;
            this.LanguageCmbx.Location = new System.Drawing.Point(15, 320);
            this.LanguageCmbx.MaxDropDownItems = 4;
            this.LanguageCmbx.MouseState = MaterialSkin.MouseState.OUT;
            this.LanguageCmbx.Name = "LanguageCmbx";
            this.LanguageCmbx.Size = new System.Drawing.Size(193, 49);
            this.LanguageCmbx.TabIndex = 17;
            this.LanguageCmbx.SelectedIndexChanged += new System.EventHandler(this.LanguageCmbx_SelectedIndexChanged);
            // 
            // LogsTitleTxt
            // 
            this.LogsTitleTxt.AutoSize = true;
            this.LogsTitleTxt.ForeColor = System.Drawing.Color.DarkOrange;
            this.LogsTitleTxt.Location = new System.Drawing.Point(15, 15);
            this.LogsTitleTxt.Name = "LogsTitleTxt";
            this.LogsTitleTxt.Size = new System.Drawing.Size(78, 13);
            this.LogsTitleTxt.TabIndex = 18;
            this.LogsTitleTxt.Text = "Oyun Dosyaları";
            // 
            // DebugTitleTxt
            // 
            this.DebugTitleTxt.AutoSize = true;
            this.DebugTitleTxt.ForeColor = System.Drawing.Color.DarkOrange;
            this.DebugTitleTxt.Location = new System.Drawing.Point(15, 115);
            this.DebugTitleTxt.Name = "DebugTitleTxt";
            this.DebugTitleTxt.Size = new System.Drawing.Size(75, 13);
            this.DebugTitleTxt.TabIndex = 19;
            this.DebugTitleTxt.Text = "Hata Ayıklama";
            // 
            // DebugDescriptionTxt
            // 
            this.DebugDescriptionTxt.ForeColor = System.Drawing.Color.White;
            this.DebugDescriptionTxt.Location = new System.Drawing.Point(15, 135);
            this.DebugDescriptionTxt.Name = "DebugDescriptionTxt";
            this.DebugDescriptionTxt.Size = new System.Drawing.Size(650, 50);
            this.DebugDescriptionTxt.TabIndex = 20;
            this.DebugDescriptionTxt.Text = resources.GetString("DebugDescriptionTxt.Text");
            // 
            // LanguageTitleTxt
            // 
            this.LanguageTitleTxt.AutoSize = true;
            this.LanguageTitleTxt.ForeColor = System.Drawing.Color.DarkOrange;
            this.LanguageTitleTxt.Location = new System.Drawing.Point(15, 255);
            this.LanguageTitleTxt.Name = "LanguageTitleTxt";
            this.LanguageTitleTxt.Size = new System.Drawing.Size(55, 13);
            this.LanguageTitleTxt.TabIndex = 21;
            this.LanguageTitleTxt.Text = "Language";
            // 
            // LanguageDescriptionTxt
            // 
            this.LanguageDescriptionTxt.ForeColor = System.Drawing.Color.White;
            this.LanguageDescriptionTxt.Location = new System.Drawing.Point(15, 275);
            this.LanguageDescriptionTxt.Name = "LanguageDescriptionTxt";
            this.LanguageDescriptionTxt.Size = new System.Drawing.Size(653, 40);
            this.LanguageDescriptionTxt.TabIndex = 22;
            this.LanguageDescriptionTxt.Text = "When the mod is first installed, it automatically uses your computer’s language. If you want to change the language, you can do it here. Note that the game must be closed to change the language.";
            // 
            // LauncherFolderScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.LanguageDescriptionTxt);
            this.Controls.Add(this.LanguageTitleTxt);
            this.Controls.Add(this.DebugDescriptionTxt);
            this.Controls.Add(this.DebugTitleTxt);
            this.Controls.Add(this.LogsTitleTxt);
            this.Controls.Add(this.LanguageCmbx);
            this.Controls.Add(this.CreateLogFileBtn);
            this.Controls.Add(this.GameLogsFolderTxt);
            this.Controls.Add(this.GameLogsFolderImg);
            this.Controls.Add(this.SaveFolderTxt);
            this.Controls.Add(this.SaveFolderImg);
            this.Controls.Add(this.AppLogsFolderTxt);
            this.Controls.Add(this.AppLogsFolderImg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LauncherFolderScreen";
            this.Text = "LauncherFolderScreen";
            this.Load += new System.EventHandler(this.LauncherFolderScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GameLogsFolderImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveFolderImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AppLogsFolderImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label AppLogsFolderTxt;
        private System.Windows.Forms.PictureBox AppLogsFolderImg;
        private System.Windows.Forms.Label SaveFolderTxt;
        private System.Windows.Forms.PictureBox SaveFolderImg;
        private System.Windows.Forms.Label GameLogsFolderTxt;
        private System.Windows.Forms.PictureBox GameLogsFolderImg;
        private MaterialSkin.Controls.MaterialButton CreateLogFileBtn;
        public System.Windows.Forms.Timer DebuggingTimer;
        private MaterialSkin.Controls.MaterialComboBox LanguageCmbx;
        private System.Windows.Forms.Label LogsTitleTxt;
        private System.Windows.Forms.Label DebugTitleTxt;
        private System.Windows.Forms.Label DebugDescriptionTxt;
        private System.Windows.Forms.Label LanguageTitleTxt;
        private System.Windows.Forms.Label LanguageDescriptionTxt;
    }
}
