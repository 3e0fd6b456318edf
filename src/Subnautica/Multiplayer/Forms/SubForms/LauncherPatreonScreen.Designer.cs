namespace Subnautica.Multiplayer.Forms.SubForms
{
    partial class LauncherPatreonScreen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LauncherPatreonScreen));
            this.PatreonScreenKeyInput = new MaterialSkin.Controls.MaterialSingleLineTextField();
            this.PatreonScreenKeyTxt = new System.Windows.Forms.Label();
            this.PatreonScreenKeyBtn = new MaterialSkin.Controls.MaterialButton();
            this.PatreonScreenInfTxt = new System.Windows.Forms.Label();
            this.PatreonScreenLinkTxt = new System.Windows.Forms.LinkLabel();
            this.DiscordServerLinkLbl = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PatreonScreenKeyInput
            // 
            this.PatreonScreenKeyInput.Depth = 0;
            this.PatreonScreenKeyInput.Hint = "";
            this.PatreonScreenKeyInput.Location = new System.Drawing.Point(20, 110);
            this.PatreonScreenKeyInput.MaxLength = 32767;
            this.PatreonScreenKeyInput.MouseState = MaterialSkin.MouseState.HOVER;
            this.PatreonScreenKeyInput.Name = "PatreonScreenKeyInput";
            this.PatreonScreenKeyInput.PasswordChar = '\0';
            this.PatreonScreenKeyInput.SelectedText = "";
            this.PatreonScreenKeyInput.SelectionLength = 0;
            this.PatreonScreenKeyInput.SelectionStart = 0;
            this.PatreonScreenKeyInput.Size = new System.Drawing.Size(860, 23);
            this.PatreonScreenKeyInput.TabIndex = 2;
            this.PatreonScreenKeyInput.TabStop = false;
            this.PatreonScreenKeyInput.UseSystemPasswordChar = false;
            // 
            // PatreonScreenKeyTxt
            // 
            this.PatreonScreenKeyTxt.AutoSize = true;
            this.PatreonScreenKeyTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.PatreonScreenKeyTxt.ForeColor = System.Drawing.Color.DarkOrange;
            this.PatreonScreenKeyTxt.Location = new System.Drawing.Point(18, 20);
            this.PatreonScreenKeyTxt.Name = "PatreonScreenKeyTxt";
            this.PatreonScreenKeyTxt.Size = new System.Drawing.Size(152, 18);
            this.PatreonScreenKeyTxt.TabIndex = 3;
            this.PatreonScreenKeyTxt.Text = "PatreonScreenKeyTxt";
            // 
            // PatreonScreenKeyBtn
            // 
            this.PatreonScreenKeyBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PatreonScreenKeyBtn.Depth = 0;
            this.PatreonScreenKeyBtn.DrawShadows = true;
            this.PatreonScreenKeyBtn.HighEmphasis = true;
            this.PatreonScreenKeyBtn.Icon = null;
            this.PatreonScreenKeyBtn.Location = new System.Drawing.Point(20, 145);
            this.PatreonScreenKeyBtn.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.PatreonScreenKeyBtn.MouseState = MaterialSkin.MouseState.HOVER;
            this.PatreonScreenKeyBtn.Name = "PatreonScreenKeyBtn";
            this.PatreonScreenKeyBtn.Size = new System.Drawing.Size(158, 36);
            this.PatreonScreenKeyBtn.TabIndex = 5;
            this.PatreonScreenKeyBtn.Text = "materialButton1";
            this.PatreonScreenKeyBtn.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.PatreonScreenKeyBtn.UseAccentColor = false;
            this.PatreonScreenKeyBtn.UseVisualStyleBackColor = true;
            this.PatreonScreenKeyBtn.Click += new System.EventHandler(this.PatreonScreenKeyBtn_Click);
            // 
            // PatreonScreenInfTxt
            // 
            this.PatreonScreenInfTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.PatreonScreenInfTxt.ForeColor = System.Drawing.Color.White;
            this.PatreonScreenInfTxt.Location = new System.Drawing.Point(19, 45);
            this.PatreonScreenInfTxt.Name = "PatreonScreenInfTxt";
            this.PatreonScreenInfTxt.Size = new System.Drawing.Size(860, 50);
            this.PatreonScreenInfTxt.TabIndex = 6;
            this.PatreonScreenInfTxt.Text = resources.GetString("PatreonScreenInfTxt.Text");
            // 
            // PatreonScreenLinkTxt
            // 
            this.PatreonScreenLinkTxt.AutoSize = true;
            this.PatreonScreenLinkTxt.Dock = System.Windows.Forms.DockStyle.Right;
            this.PatreonScreenLinkTxt.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.PatreonScreenLinkTxt.LinkColor = System.Drawing.Color.White;
            this.PatreonScreenLinkTxt.Location = new System.Drawing.Point(295, 0);
            this.PatreonScreenLinkTxt.Name = "PatreonScreenLinkTxt";
            this.PatreonScreenLinkTxt.Size = new System.Drawing.Size(55, 13);
            this.PatreonScreenLinkTxt.TabIndex = 7;
            this.PatreonScreenLinkTxt.TabStop = true;
            this.PatreonScreenLinkTxt.Text = "linkLabel1";
            this.PatreonScreenLinkTxt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PatreonScreenLinkTxt_LinkClicked);
            // 
            // DiscordServerLinkLbl
            // 
            this.DiscordServerLinkLbl.AutoSize = true;
            this.DiscordServerLinkLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.DiscordServerLinkLbl.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.DiscordServerLinkLbl.LinkColor = System.Drawing.Color.White;
            this.DiscordServerLinkLbl.Location = new System.Drawing.Point(258, 22);
            this.DiscordServerLinkLbl.Name = "DiscordServerLinkLbl";
            this.DiscordServerLinkLbl.Size = new System.Drawing.Size(87, 15);
            this.DiscordServerLinkLbl.TabIndex = 8;
            this.DiscordServerLinkLbl.TabStop = true;
            this.DiscordServerLinkLbl.Text = "Discord Server";
            this.DiscordServerLinkLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DiscordServerLinkLbl_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PatreonScreenLinkTxt);
            this.panel1.Controls.Add(this.DiscordServerLinkLbl);
            this.panel1.Location = new System.Drawing.Point(531, 145);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 40);
            this.panel1.TabIndex = 9;
            // 
            // LauncherPatreonScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(893, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PatreonScreenInfTxt);
            this.Controls.Add(this.PatreonScreenKeyBtn);
            this.Controls.Add(this.PatreonScreenKeyTxt);
            this.Controls.Add(this.PatreonScreenKeyInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LauncherPatreonScreen";
            this.Text = "LauncherPatreonScreen";
            this.Load += new System.EventHandler(this.LauncherPatreonScreen_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MaterialSkin.Controls.MaterialSingleLineTextField PatreonScreenKeyInput;
        private System.Windows.Forms.Label PatreonScreenKeyTxt;
        private MaterialSkin.Controls.MaterialButton PatreonScreenKeyBtn;
        private System.Windows.Forms.Label PatreonScreenInfTxt;
        private System.Windows.Forms.LinkLabel PatreonScreenLinkTxt;
        private System.Windows.Forms.LinkLabel DiscordServerLinkLbl;
        private System.Windows.Forms.Panel panel1;
    }
}
