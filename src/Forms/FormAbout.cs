/*
 * An about dialog that shows the executing assembly's name and version together with
 * FmodPlayer.Version, and closes when its button is pressed.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Players;

namespace Zalvozo.MusicPlayer.Forms
{
	/// <summary>
	/// Informazioni sul programma e sulla versione del motore audio
	/// </summary>
	public class FormAbout : Form
	{
		private Button buttonOk;
		private PictureBox imageArt;
		private Label labelFilename;
		private Label labelVersion;

		public FormAbout()
		{
			InitializeComponent();
			AssemblyName name = Assembly.GetExecutingAssembly().GetName();
			// The newline splits the text over the two lines that the 40-pixel-high label has room
			// for.
			labelVersion.Text = name.Name + " " + name.Version.ToString() + "\nMotore audio FMOD " + FmodPlayer.Version;
		}

		private void InitializeComponent()
		{
			this.imageArt = new System.Windows.Forms.PictureBox();
			this.labelFilename = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.imageArt)).BeginInit();
			this.SuspendLayout();
			// 
			// labelFilename
			// 
			this.labelFilename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
			this.labelFilename.Location = new System.Drawing.Point(60, 16);
			this.labelFilename.Name = "labelFilename";
			this.labelFilename.Size = new System.Drawing.Size(222, 32);
			this.labelFilename.Text = "Taldalor Music Player";
			// 
			// imageArt
			// 
			this.imageArt.Image = global::Zalvozo.MusicPlayer.Properties.Resources.help;
			this.imageArt.Location = new System.Drawing.Point(12, 12);
			this.imageArt.Name = "imageArt";
			this.imageArt.Size = new System.Drawing.Size(40, 40);
			this.imageArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imageArt.TabStop = false;
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(12, 64);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(270, 40);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Image = global::Zalvozo.MusicPlayer.Properties.Resources.check;
			this.buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonOk.Location = new System.Drawing.Point(210, 110);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(72, 26);
			this.buttonOk.Text = "Chiudi";
			this.buttonOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// FormAbout
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 146);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelFilename);
			this.Controls.Add(this.imageArt);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormAbout";
			this.Text = "About - Taldalor Music Player";
			((System.ComponentModel.ISupportInitialize)(this.imageArt)).EndInit();
			this.ResumeLayout(false);
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
