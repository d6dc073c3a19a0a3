/*
 * Lists albums in a grid filled by a SQL query, and lets the user create, edit or delete one
 * through FormAlbumEdit and Database calls. After every change LoadAlbums queries the grid again
 * and reloads AlbumExtractor. The grid allows only one selected row, and SelectedAlbum builds the
 * album key from that row's first two columns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Core.Extractors;

namespace Zalvozo.MusicPlayer.Forms
{
	/// <summary>
	/// Editor degli album, gemello di FormPlaylistEditor. Un album si indica come lo legge
	/// Database.GetAlbumId: "Titolo (Artista)".
	/// </summary>
	public class FormAlbumEditor : Form
	{
		private Button buttonDelete;
		private Button buttonEdit;
		private Button buttonNew;
		private IContainer components;
		private DataGridView dataGridAlbums;
		private PictureBox imageArt;
		private Label labelFilename;

		public FormAlbumEditor()
		{
			InitializeComponent();
			LoadAlbums();
		}

		private string SelectedAlbum
		{
			// Reads by column position: the title "Blue" and the artist "Nova" give "Blue (Nova)".
			// It throws when no row is selected, which is why each caller checks
			// SelectedRows.Count first.
			get { return dataGridAlbums.SelectedRows[0].Cells[0].Value + " (" + dataGridAlbums.SelectedRows[0].Cells[1].Value + ")"; }
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			if (dataGridAlbums.SelectedRows.Count != 0)
			{
				if (MessageBox.Show("Eliminare definitivamente l'album '" + SelectedAlbum + "' dal database?",
					"Album Editor",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					Database.DeleteAlbum(SelectedAlbum);
					LoadAlbums();
				}
			}
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if (dataGridAlbums.SelectedRows.Count != 0)
			{
				DataGridViewCellCollection cells = dataGridAlbums.SelectedRows[0].Cells;
				// The year goes through Convert.ToString because the cell may hold a number or
				// DBNull, and DBNull becomes an empty string. Title and artist are cast directly.
				FormAlbumEdit dlg = new FormAlbumEdit((string)cells[0].Value, (string)cells[1].Value, Convert.ToString(cells[2].Value));
				// The dialog answers Cancel when nothing changed.
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// SelectedAlbum is read before LoadAlbums, so the key still carries the old
					// title and artist that identify the album being changed.
					Database.UpdateAlbum(SelectedAlbum, dlg.AlbumTitle, dlg.AlbumArtist, dlg.AlbumYear);
					LoadAlbums();
				}
			}
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			FormAlbumEdit dlg = new FormAlbumEdit();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Database.AddAlbum(dlg.AlbumTitle, dlg.AlbumArtist, dlg.AlbumYear);
				LoadAlbums();
			}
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
            this.labelFilename = new System.Windows.Forms.Label();
            this.imageArt = new System.Windows.Forms.PictureBox();
            this.dataGridAlbums = new System.Windows.Forms.DataGridView();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.imageArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAlbums)).BeginInit();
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
            this.labelFilename.Text = "Editor per la gestione degli album. Consente la modifica di album esistenti" +
                " o la creazione di nuovi album.";
            // 
            // imageArt
            // 
            this.imageArt.Image = global::Zalvozo.MusicPlayer.Properties.Resources.bar_album;
            this.imageArt.Location = new System.Drawing.Point(12, 12);
            this.imageArt.Name = "imageArt";
            this.imageArt.Size = new System.Drawing.Size(40, 40);
            this.imageArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageArt.TabIndex = 11;
            this.imageArt.TabStop = false;
            // 
            // dataGridAlbums
            // 
            this.dataGridAlbums.AllowUserToAddRows = false;
            this.dataGridAlbums.AllowUserToDeleteRows = false;
            this.dataGridAlbums.AllowUserToResizeColumns = false;
            this.dataGridAlbums.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridAlbums.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridAlbums.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridAlbums.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridAlbums.Location = new System.Drawing.Point(12, 69);
            this.dataGridAlbums.MultiSelect = false;
            this.dataGridAlbums.Name = "dataGridAlbums";
            this.dataGridAlbums.RowHeadersVisible = false;
            this.dataGridAlbums.RowTemplate.Height = 18;
            this.dataGridAlbums.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridAlbums.Size = new System.Drawing.Size(330, 189);
            this.dataGridAlbums.TabIndex = 13;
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
            this.buttonNew.Text = "Nuovo";
            this.buttonNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // FormAlbumEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 299);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.dataGridAlbums);
            this.Controls.Add(this.labelFilename);
            this.Controls.Add(this.imageArt);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormAlbumEditor";
            this.Text = "Album Editor - Taldalor Music Player";
            ((System.ComponentModel.ISupportInitialize)(this.imageArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridAlbums)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Albums without an artist are left out, as GetAlbumId cannot name them. The other lists
		/// are reloaded too, so they see the change.
		/// </summary>
		private void LoadAlbums()
		{
			// The LEFT JOIN keeps albums with no tracks, and COUNT(t.CodSong) gives 0 for them.
			// GROUP BY makes one row per album. The column order must stay as it is, because the
			// handlers and the widths below use the columns by index.
			string sql = "SELECT l.Title AS Album, a.Name AS Artista, l.Years AS Anno, COUNT(t.CodSong) AS Tracce "
				+ "FROM Albums l INNER JOIN Artists a ON (l.CodArtist = a.CodArtist) LEFT JOIN TrackNumber t ON (l.CodAlbum = t.CodAlbum) "
				+ "GROUP BY l.CodAlbum "
				+ "ORDER BY l.Title";

			dataGridAlbums.DataSource = Database.GetTable(sql);
			dataGridAlbums.Columns[0].Width = 130;
			dataGridAlbums.Columns[1].Width = 100;
			dataGridAlbums.Columns[2].Width = 40;
			dataGridAlbums.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			AlbumExtractor.Reload();
		}
	}
}
