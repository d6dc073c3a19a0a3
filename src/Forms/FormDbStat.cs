/*
 * Shows a small window with archive statistics: song, artist, album and playlist counts, listen
 * figures, the database file size in MB and the music folder size in GB. Once the window loads, a
 * background thread walks the music folder. It then makes a single Invoke onto the window's
 * thread, where the Database queries run and all labels are filled. File and folder errors count
 * as zero bytes, so both sizes undercount anything that can't be read.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Zalvozo.MusicPlayer;
using Zalvozo.MusicPlayer.Core;

namespace Zalvozo.MusicPlayer.Forms {
	public class FormDbStat : Form {
		
		#region Dati membro
		private System.Windows.Forms.PictureBox imageArt;
		private System.Windows.Forms.Label labelFilename;
		private System.Windows.Forms.TabControl tabControlStats;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageMusic;
		private System.Windows.Forms.Label labelDbFileSize;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label labelDbListenAvg;
		private System.Windows.Forms.Label labelDbListenTot;
		private System.Windows.Forms.Label labelDbSize;
		private System.Windows.Forms.Label labelDbSongs;
		private System.Windows.Forms.Label labelDbArtists;
		private System.Windows.Forms.Label labelDbAlbums;
		private System.Windows.Forms.Label labelDbPlaylists;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;
		#endregion
		
		#region Costruttori
		public FormDbStat() {
			InitializeComponent();
			// The statistics are computed off the window's thread, so the form shows without
			// waiting for the recursive walk of the music folder; they start once the window
			// exists, since the labels are then set on the window's thread.
			Thread thread = new Thread(LoadDbStat);
			this.Load += delegate { thread.Start(); };
		}
		#endregion
		
		#region Distruttori
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		
		#region Metodi
		/// <summary>
		/// Recursively sums the sizes of all files under dir. Files that can't be read count as 0
		/// through GetFileSize, and so do folders that are missing or can't be listed.
		/// </summary>
		private long GetDirectorySize(string dir) {
			long size = 0;
			try {
				string[] files = System.IO.Directory.GetFiles(dir);
				foreach(string file in files)
					size += GetFileSize(file);

				// If listing subfolders throws, the files of this folder already summed are kept,
				// but none of its subfolders count.
				string[] directories = System.IO.Directory.GetDirectories(dir);
				foreach(string directory in directories)
					size += GetDirectorySize(directory);
			} catch {
			}
			
			return size;
		}
		
		
		/// <summary>
		/// Returns the length in bytes, or 0 when the file is missing or its info can't be read.
		/// </summary>
		private long GetFileSize(string filename) {
			long size = 0;
			try {
				System.IO.FileInfo info = new System.IO.FileInfo(filename);
				size = info.Length; 
			} catch {
			}
			return size;
		}
		
		/// <summary>
		/// Only the Database tab gets controls; its value labels start empty until LoadDbStat fills
		/// them.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDbStat));
			this.labelFilename = new System.Windows.Forms.Label();
			this.imageArt = new System.Windows.Forms.PictureBox();
			this.tabControlStats = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.labelDbSongs = new System.Windows.Forms.Label();
			this.labelDbArtists = new System.Windows.Forms.Label();
			this.labelDbAlbums = new System.Windows.Forms.Label();
			this.labelDbPlaylists = new System.Windows.Forms.Label();
			this.labelDbListenAvg = new System.Windows.Forms.Label();
			this.labelDbListenTot = new System.Windows.Forms.Label();
			this.labelDbSize = new System.Windows.Forms.Label();
			this.labelDbFileSize = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPageMusic = new System.Windows.Forms.TabPage();
			((System.ComponentModel.ISupportInitialize)(this.imageArt)).BeginInit();
			this.tabControlStats.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelFilename
			// 
			this.labelFilename.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFilename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
			this.labelFilename.Location = new System.Drawing.Point(60, 9);
			this.labelFilename.Name = "labelFilename";
			this.labelFilename.Size = new System.Drawing.Size(211, 56);
			this.labelFilename.TabIndex = 12;
			this.labelFilename.Text = "Pannello che consente di esaminare dati di riepilogo relativi all\'archivio musical" +
    "e, monitorare lo stato del database e la capacità del file system.";
			// 
			// imageArt
			// 
			this.imageArt.Image = Properties.Resources.chart;
			this.imageArt.Location = new System.Drawing.Point(6, 12);
			this.imageArt.Name = "imageArt";
			this.imageArt.Size = new System.Drawing.Size(48, 48);
			this.imageArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imageArt.TabIndex = 11;
			this.imageArt.TabStop = false;
			// 
			// tabControlStats
			// 
			this.tabControlStats.Controls.Add(this.tabPageGeneral);
			this.tabControlStats.Controls.Add(this.tabPageMusic);
			this.tabControlStats.Location = new System.Drawing.Point(6, 74);
			this.tabControlStats.Name = "tabControlStats";
			this.tabControlStats.SelectedIndex = 0;
			this.tabControlStats.Size = new System.Drawing.Size(265, 248);
			this.tabControlStats.TabIndex = 13;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.labelDbSongs);
			this.tabPageGeneral.Controls.Add(this.labelDbArtists);
			this.tabPageGeneral.Controls.Add(this.labelDbAlbums);
			this.tabPageGeneral.Controls.Add(this.labelDbPlaylists);
			this.tabPageGeneral.Controls.Add(this.labelDbListenAvg);
			this.tabPageGeneral.Controls.Add(this.labelDbListenTot);
			this.tabPageGeneral.Controls.Add(this.labelDbSize);
			this.tabPageGeneral.Controls.Add(this.labelDbFileSize);
			this.tabPageGeneral.Controls.Add(this.label8);
			this.tabPageGeneral.Controls.Add(this.label7);
			this.tabPageGeneral.Controls.Add(this.label6);
			this.tabPageGeneral.Controls.Add(this.label5);
			this.tabPageGeneral.Controls.Add(this.label4);
			this.tabPageGeneral.Controls.Add(this.label3);
			this.tabPageGeneral.Controls.Add(this.label2);
			this.tabPageGeneral.Controls.Add(this.label1);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(257, 222);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "Database";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// labelDbSongs
			// 
			this.labelDbSongs.AutoSize = true;
			this.labelDbSongs.Location = new System.Drawing.Point(170, 12);
			this.labelDbSongs.Name = "labelDbSongs";
			this.labelDbSongs.Size = new System.Drawing.Size(0, 13);
			this.labelDbSongs.TabIndex = 17;
			// 
			// labelDbArtists
			// 
			this.labelDbArtists.AutoSize = true;
			this.labelDbArtists.Location = new System.Drawing.Point(170, 32);
			this.labelDbArtists.Name = "labelDbArtists";
			this.labelDbArtists.Size = new System.Drawing.Size(0, 13);
			this.labelDbArtists.TabIndex = 16;
			// 
			// labelDbAlbums
			// 
			this.labelDbAlbums.AutoSize = true;
			this.labelDbAlbums.Location = new System.Drawing.Point(170, 52);
			this.labelDbAlbums.Name = "labelDbAlbums";
			this.labelDbAlbums.Size = new System.Drawing.Size(0, 13);
			this.labelDbAlbums.TabIndex = 15;
			// 
			// labelDbPlaylists
			// 
			this.labelDbPlaylists.AutoSize = true;
			this.labelDbPlaylists.Location = new System.Drawing.Point(170, 72);
			this.labelDbPlaylists.Name = "labelDbPlaylists";
			this.labelDbPlaylists.Size = new System.Drawing.Size(0, 13);
			this.labelDbPlaylists.TabIndex = 14;
			// 
			// labelDbListenAvg
			// 
			this.labelDbListenAvg.AutoSize = true;
			this.labelDbListenAvg.Location = new System.Drawing.Point(170, 92);
			this.labelDbListenAvg.Name = "labelDbListenAvg";
			this.labelDbListenAvg.Size = new System.Drawing.Size(0, 13);
			this.labelDbListenAvg.TabIndex = 13;
			// 
			// labelDbListenTot
			// 
			this.labelDbListenTot.AutoSize = true;
			this.labelDbListenTot.Location = new System.Drawing.Point(170, 112);
			this.labelDbListenTot.Name = "labelDbListenTot";
			this.labelDbListenTot.Size = new System.Drawing.Size(0, 13);
			this.labelDbListenTot.TabIndex = 12;
			// 
			// labelDbSize
			// 
			this.labelDbSize.AutoSize = true;
			this.labelDbSize.Location = new System.Drawing.Point(170, 198);
			this.labelDbSize.Name = "labelDbSize";
			this.labelDbSize.Size = new System.Drawing.Size(0, 13);
			this.labelDbSize.TabIndex = 10;
			// 
			// labelDbFileSize
			// 
			this.labelDbFileSize.AutoSize = true;
			this.labelDbFileSize.Location = new System.Drawing.Point(170, 178);
			this.labelDbFileSize.Name = "labelDbFileSize";
			this.labelDbFileSize.Size = new System.Drawing.Size(0, 13);
			this.labelDbFileSize.TabIndex = 9;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 198);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(130, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = "Dimensione del database:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 178);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(150, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Dimensione del file di archivio:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(94, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "Playlist archiviate:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 112);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(74, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Totale ascolti:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(129, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Ascolti medi per canzone:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(86, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Album archiviati:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Artisti archiviati:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Canzoni archiviate:";
			// 
			// tabPageMusic
			// 
			this.tabPageMusic.Location = new System.Drawing.Point(4, 22);
			this.tabPageMusic.Name = "tabPageMusic";
			this.tabPageMusic.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMusic.Size = new System.Drawing.Size(257, 222);
			this.tabPageMusic.TabIndex = 1;
			this.tabPageMusic.Text = "Musica";
			this.tabPageMusic.UseVisualStyleBackColor = true;
			// 
			// FormDbStat
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(276, 328);
			this.Controls.Add(this.tabControlStats);
			this.Controls.Add(this.labelFilename);
			this.Controls.Add(this.imageArt);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.Name = "FormDbStat";
			this.Text = "Statistiche - Taldalor Music Player";
			((System.ComponentModel.ISupportInitialize)(this.imageArt)).EndInit();
			this.tabControlStats.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageGeneral.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private void LoadDbStat() {
			// The folder walk runs here, before Invoke, so it never blocks the window. Dividing by
			// 1024^3 gives GB, so 5368709120 bytes becomes 5.0.
			double size = GetDirectorySize(Properties.Settings.Default.MusicFolder) / 1073741824.0;
			try {
				// Invoke waits for the delegate to finish on the window's thread, so the Database
				// calls also run there.
				this.Invoke(new MethodInvoker(delegate {
					labelDbSongs.Text = Database.GetSongCount().ToString();
					labelDbArtists.Text = Database.GetArtistCount().ToString();
					labelDbAlbums.Text = Database.GetAlbumCount().ToString();
					labelDbPlaylists.Text = Database.GetPlaylistCount().ToString();
					labelDbListenAvg.Text = Database.GetAvgListenCount().ToString();
					labelDbListenTot.Text = Database.GetTotListenCount().ToString();
					// Dividing by 1024^2 gives MB, rounded to two decimals. Replace turns a
					// culture comma into a point, so "12,35" shows as "12.35 MB".
					labelDbFileSize.Text = Convert.ToString(Math.Round(GetFileSize(Properties.Settings.Default.DatabaseFilename) / 1048576.0, 2)).Replace(',', '.') + " MB";
					labelDbSize.Text = Convert.ToString(Math.Round(size, 2)).Replace(',', '.') + " GB";
				}));
			} catch (Exception) {
				// The window was closed before the walk of the music folder ended, or the archive
				// could not be read, which Database.Connection has already told.
			}
		}
		#endregion
	}
}
