namespace Subnautica.Multiplayer {
	partial class FirstScreen {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstScreen));
			this.DescriptionTxt = new System.Windows.Forms.Label();
			this.VersionTxt = new System.Windows.Forms.Label();
			this.AuthorTxt = new System.Windows.Forms.Label();
			this.PercentBar = new System.Windows.Forms.ProgressBar();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// DescriptionTxt
			// 
			this.DescriptionTxt.AutoSize = true;
			this.DescriptionTxt.ForeColor = System.Drawing.Color.White;
			this.DescriptionTxt.Location = new System.Drawing.Point(15, 137);
			this.DescriptionTxt.Name = "DescriptionTxt";
			this.DescriptionTxt.Size = new System.Drawing.Size(0, 13);
			this.DescriptionTxt.TabIndex = 1;
			// 
			// VersionTxt
			// 
			this.VersionTxt.AutoSize = true;
			this.VersionTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.VersionTxt.ForeColor = System.Drawing.Color.White;
			this.VersionTxt.Location = new System.Drawing.Point(15, 475);
			this.VersionTxt.Name = "VersionTxt";
			this.VersionTxt.Size = new System.Drawing.Size(0, 13);
			this.VersionTxt.TabIndex = 3;
			// 
			// AuthorTxt
			// 
			this.AuthorTxt.AutoSize = true;
			this.AuthorTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.AuthorTxt.ForeColor = System.Drawing.Color.White;
			this.AuthorTxt.Location = new System.Drawing.Point(124, 475);
			this.AuthorTxt.Name = "AuthorTxt";
			this.AuthorTxt.Size = new System.Drawing.Size(0, 13);
			this.AuthorTxt.TabIndex = 4;
			// 
			// PercentBar
			// 
			this.PercentBar.Location = new System.Drawing.Point(15, 159);
			this.PercentBar.Name = "PercentBar";
			this.PercentBar.Size = new System.Drawing.Size(220, 10);
			this.PercentBar.TabIndex = 6;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
			this.pictureBox3.Image = global::Subnautica.Multiplayer.Properties.Resources.ixrefenlogo;
			this.pictureBox3.Location = new System.Drawing.Point(15, 20);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(220, 50);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox3.TabIndex = 9;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::Subnautica.Multiplayer.Properties.Resources.fish;
			this.pictureBox2.Location = new System.Drawing.Point(15, 175);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(220, 275);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox2.TabIndex = 5;
			this.pictureBox2.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(38, 70);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(171, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Subnautica Below Zero Multiplayer";
			// 
			// FirstScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
			this.ClientSize = new System.Drawing.Size(250, 500);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.PercentBar);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.AuthorTxt);
			this.Controls.Add(this.VersionTxt);
			this.Controls.Add(this.DescriptionTxt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FirstScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Subnautica Multiplayer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirstScreen_FormClosing);
			this.Load += new System.EventHandler(this.FirstScreen_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		
		private System.Windows.Forms.Label DescriptionTxt;
		private System.Windows.Forms.Label VersionTxt;
		private System.Windows.Forms.Label AuthorTxt;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.ProgressBar PercentBar;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label label1;
	}
}
