/*
 * Shows each playlist in the database with its track count in a grid, and lets the user delete,
 * rename or create one. Each button handler reads the title from the selected row, changes the
 * database through `Database`, then calls `LoadPlaylists`. `LoadPlaylists` rebuilds the grid from
 * a query and reloads `PlaylistExtractor`.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Properties;

namespace Zalvozo.MusicPlayer.Forms
{
	public class FormPlaylistEditor : Form
	{
		private Button buttonDelete;
		private Button buttonEdit;
		private Button buttonNew;
		private IContainer components;
		private DataGridView dataGridPlaylists;
		private PictureBox imageArt;
		private Label labelFilename;

		public FormPlaylistEditor()
		{
			InitializeComponent();
			// `LoadPlaylists` must come after `InitializeComponent`, because it needs the grid
			// that `InitializeComponent` creates.
			LoadPlaylists();
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
            // `MultiSelect` is off, so at most one row is selected. With no row selected the click
            // does nothing.
            if (dataGridPlaylists.SelectedRows.Count != 0)
            {
                // Column 0 is the Title column of the query in `LoadPlaylists`. Delete and edit
                // identify the playlist by this title.
                string title = (string)dataGridPlaylists.SelectedRows[0].Cells[0].Value;
                // `Button2` makes No the default answer, so pressing Enter does not delete.
                if (MessageBox.Show("Eliminare definitivamente la playlist '" + title + "' dal database?", 
                    "Playlist Editor", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Database.DeletePlaylist(title);
                    LoadPlaylists();
                }
            }

		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
            if (dataGridPlaylists.SelectedRows.Count != 0)
            {
                string title = (string)dataGridPlaylists.SelectedRows[0].Cells[0].Value;
                FormPlaylistEdit dlg = new FormPlaylistEdit(title);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // An unchanged name skips both the database update and the reload.
                    if (dlg.PlaylistName != title)
                    {
                        Database.UpdatePlaylist(title, dlg.PlaylistName);
                        LoadPlaylists();
                    }
                }
                // A form shown with `ShowDialog` is not disposed when it closes, so it is disposed
                // here, whatever the result.
                dlg.Dispose();
            }
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			FormPlaylistEdit dlg = new FormPlaylistEdit();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// An empty name is ignored, even when the dialog returns OK.
				if (dlg.PlaylistName != "")
				{
                   Database.AddPlaylist(dlg.PlaylistName);
                    LoadPlaylists();
				}
			}
			dlg.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPlaylistEditor));
            this.labelFilename = new System.Windows.Forms.Label();
            this.imageArt = new System.Windows.Forms.PictureBox();
            this.dataGridPlaylists = new System.Windows.Forms.DataGridView();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.imageArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPlaylists)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFilename
            // 
            this.labelFilename.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFilename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
            this.labelFilename.Location = new System.Drawing.Point(60, 16);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(282, 32);
            this.labelFilename.TabIndex = 12;
            this.labelFilename.Text = "Editor per la gestione delle playlist. Consente la modifica di playlist esistenti" +
                " o la creazione di nuove playlist.";
            // 
            // imageArt
            // 
            this.imageArt.Image = global::Zalvozo.MusicPlayer.Properties.Resources.bar_playlist;
            this.imageArt.Location = new System.Drawing.Point(12, 12);
            this.imageArt.Name = "imageArt";
            this.imageArt.Size = new System.Drawing.Size(40, 40);
            this.imageArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageArt.TabIndex = 11;
            this.imageArt.TabStop = false;
            // 
            // dataGridPlaylists
            // 
            this.dataGridPlaylists.AllowUserToAddRows = false;
            this.dataGridPlaylists.AllowUserToDeleteRows = false;
            this.dataGridPlaylists.AllowUserToResizeColumns = false;
            this.dataGridPlaylists.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridPlaylists.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridPlaylists.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridPlaylists.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridPlaylists.Location = new System.Drawing.Point(12, 69);
            this.dataGridPlaylists.MultiSelect = false;
            this.dataGridPlaylists.Name = "dataGridPlaylists";
            this.dataGridPlaylists.RowHeadersVisible = false;
            this.dataGridPlaylists.RowTemplate.Height = 18;
            this.dataGridPlaylists.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridPlaylists.Size = new System.Drawing.Size(330, 189);
            this.dataGridPlaylists.TabIndex = 13;
            // 
            // buttonDelete
            // 
            this.buttonDelete.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonDelete.Image = global::Zalvozo.MusicPlayer.Properties.Resources.cancel;
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.Location = new System.Drawing.Point(12, 266);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(72, 26);
            this.buttonDelete.TabIndex = 68;
            this.buttonDelete.Text = "Elimina";
            this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonEdit.Image = global::Zalvozo.MusicPlayer.Properties.Resources.kedit;
            this.buttonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEdit.Location = new System.Drawing.Point(139, 266);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(76, 26);
            this.buttonEdit.TabIndex = 69;
            this.buttonEdit.Text = "Modifica";
            this.buttonEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonNew
            // 
            this.buttonNew.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonNew.Image = global::Zalvozo.MusicPlayer.Properties.Resources.add;
            this.buttonNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonNew.Location = new System.Drawing.Point(270, 266);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(72, 26);
            this.buttonNew.TabIndex = 70;
            this.buttonNew.Text = "Nuova";
            this.buttonNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // FormPlaylistEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 299);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.dataGridPlaylists);
            this.Controls.Add(this.labelFilename);
            this.Controls.Add(this.imageArt);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPlaylistEditor";
            this.Text = "Playlist Editor - Taldalor Music Player";
            ((System.ComponentModel.ISupportInitialize)(this.imageArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPlaylists)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private void LoadPlaylists()
		{
			// The LEFT JOIN keeps playlists that have no tracks. `COUNT` of `CodSong` skips nulls,
			// so such a playlist shows 0, while one with three rows in `PlayNumber` shows 3.
			string sql = "SELECT Playlists.Title, COUNT(PlayNumber.CodSong) AS Tracce "
				+ "FROM Playlists LEFT JOIN PlayNumber ON (Playlists.CodPlaylist = PlayNumber.CodPlaylist) "
				+ "GROUP BY Playlists.Title "
				+ "ORDER BY Playlists.Title";

			dataGridPlaylists.DataSource = Database.GetTable(sql);
			// The columns are generated from the bound table, so they can only be sized after
			// `DataSource` is set. Column 0 is fixed at 246 px, and the count column fills the
			// rest of the 330 px grid.
			dataGridPlaylists.Columns[0].Width = 246;
			dataGridPlaylists.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Core.Extractors.PlaylistExtractor.Reload();
		}
	}
}
