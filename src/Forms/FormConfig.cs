/*
 * Shows Properties.Settings.Default in a PropertyGrid, which edits that object directly, and saves
 * the settings when the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms
{
	/// <summary>
	/// Finestra delle impostazioni: mostra tutte le impostazioni del programma e le salva alla
	/// chiusura. Le modifiche valgono dal prossimo avvio.
	/// </summary>
	public class FormConfig : Form
	{
		private PictureBox imageArt;
		private Label labelFilename;
		private PropertyGrid propertySettings;

		public FormConfig()
		{
			InitializeComponent();
			propertySettings.SelectedObject = Properties.Settings.Default;
		}

		private void FormConfig_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs on every close, whichever way the window is shut, so any edit made in the grid
			// is saved.
			Properties.Settings.Default.Save();
		}

		private void InitializeComponent()
		{
			this.imageArt = new System.Windows.Forms.PictureBox();
			this.labelFilename = new System.Windows.Forms.Label();
			this.propertySettings = new System.Windows.Forms.PropertyGrid();
			((System.ComponentModel.ISupportInitialize)(this.imageArt)).BeginInit();
			this.SuspendLayout();
			// 
			// labelFilename
			// 
			this.labelFilename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
			this.labelFilename.Location = new System.Drawing.Point(60, 16);
			this.labelFilename.Name = "labelFilename";
			this.labelFilename.Size = new System.Drawing.Size(282, 32);
			this.labelFilename.Text = "Impostazioni del programma. Le modifiche vengono salvate alla chiusura e valgono dal prossimo avvio.";
			// 
			// imageArt
			// 
			this.imageArt.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kcontrol;
			this.imageArt.Location = new System.Drawing.Point(12, 12);
			this.imageArt.Name = "imageArt";
			this.imageArt.Size = new System.Drawing.Size(40, 40);
			this.imageArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imageArt.TabStop = false;
			// 
			// propertySettings
			// 
			this.propertySettings.Location = new System.Drawing.Point(12, 69);
			this.propertySettings.Name = "propertySettings";
			this.propertySettings.Size = new System.Drawing.Size(330, 360);
			this.propertySettings.ToolbarVisible = false;
			// 
			// FormConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(353, 441);
			this.Controls.Add(this.propertySettings);
			this.Controls.Add(this.labelFilename);
			this.Controls.Add(this.imageArt);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormConfig";
			this.Text = "Impostazioni - Taldalor Music Player";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormConfig_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.imageArt)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
