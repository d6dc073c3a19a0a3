/*
 * Builds a song query from the filled text fields and loads the matching songs into the program's
 * song list, then closes. LABELS and CONDITIONS are parallel arrays: index i gives the label, the
 * text box and the @value{i} parameter. Because of this, the two arrays must keep the same length
 * and order. Each filled field adds its condition, joined to the others with AND, plus a LIKE
 * parameter wrapped in %.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Core;

namespace Zalvozo.MusicPlayer.Forms
{
	/// <summary>
	/// Ricerca avanzata: elenca nella lista di riproduzione le canzoni dell'archivio che
	/// corrispondono a tutti i campi compilati.
	/// </summary>
	public class FormSearch : Form
	{
		private Button buttonSearch;
		private PictureBox imageArt;
		private Label labelFilename;
		private TextBox[] fields;

		// Per ogni campo: etichetta e condizione, con il parametro che ne riceve il valore
		private static readonly string[] LABELS = { "Titolo", "Artista", "Album", "Genere" };
		/// <summary>
		/// Each parameter name ends with the index of its field, matching the name that
		/// buttonSearch_Click builds.
		/// </summary>
		private static readonly string[] CONDITIONS = {
			"s.Title LIKE @value0",
			"a.Name LIKE @value1",
			"s.CodSong IN (SELECT t.CodSong FROM TrackNumber t INNER JOIN Albums l ON t.CodAlbum = l.CodAlbum WHERE l.Title LIKE @value2)",
			"s.CodGenre IN (SELECT g.CodGenre FROM Genres g WHERE g.Genre LIKE @value3)"
		};

		public FormSearch()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Ogni campo compilato deve comparire nel valore corrispondente; senza campi non cerca.
		/// </summary>
		private void buttonSearch_Click(object sender, EventArgs e)
		{
			List<string> conditions = new List<string>();
			List<SQLiteParameter> parameters = new List<SQLiteParameter>();
			for (int i = 0; i < fields.Length; i++)
			{
				if (fields[i].Text.Trim() != "")
				{
					conditions.Add(CONDITIONS[i]);
					// An Artista field holding " rock " becomes @value1 = "%rock%", which matches
					// any artist name that contains "rock".
					parameters.Add(new SQLiteParameter("@value" + i, "%" + fields[i].Text.Trim() + "%"));
				}
			}
			// With every field blank, the song list is left untouched and the form stays open.
			if (conditions.Count == 0)
				return;

			SongList songlist = Program.Instance.Songlist;
			// The list is detached from its binder and emptied before the query fills it, sorted
			// by artist and then title.
			songlist.ListBinder = null;
			songlist.Clear();
			Database.GetSongsFromQuery(
				"SELECT s.CodSong, s.Title, a.Name, s.Filename FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist " +
				"WHERE " + string.Join(" AND ", conditions.ToArray()) + " ORDER BY a.Name, s.Title",
				songlist, parameters.ToArray());
			Close();
		}

		private void InitializeComponent()
		{
			this.imageArt = new System.Windows.Forms.PictureBox();
			this.labelFilename = new System.Windows.Forms.Label();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.fields = new System.Windows.Forms.TextBox[LABELS.Length];
			((System.ComponentModel.ISupportInitialize)(this.imageArt)).BeginInit();
			this.SuspendLayout();
			// 
			// labelFilename
			// 
			this.labelFilename.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(70)))));
			this.labelFilename.Location = new System.Drawing.Point(60, 16);
			this.labelFilename.Name = "labelFilename";
			this.labelFilename.Size = new System.Drawing.Size(222, 32);
			this.labelFilename.Text = "Ricerca avanzata nell'archivio. Vengono elencate le canzoni che corrispondono a tutti i campi compilati.";
			// 
			// imageArt
			// 
			this.imageArt.Image = global::Zalvozo.MusicPlayer.Properties.Resources.bar_search;
			this.imageArt.Location = new System.Drawing.Point(12, 12);
			this.imageArt.Name = "imageArt";
			this.imageArt.Size = new System.Drawing.Size(40, 40);
			this.imageArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.imageArt.TabStop = false;
			// 
			// fields
			// 
			for (int i = 0; i < LABELS.Length; i++)
			{
				Label label = new System.Windows.Forms.Label();
				label.Location = new System.Drawing.Point(12, 67 + i * 28);
				label.Size = new System.Drawing.Size(60, 20);
				label.Text = LABELS[i] + ":";
				this.fields[i] = new System.Windows.Forms.TextBox();
				this.fields[i].Location = new System.Drawing.Point(80, 64 + i * 28);
				this.fields[i].Name = "text" + LABELS[i];
				this.fields[i].Size = new System.Drawing.Size(202, 20);
				this.Controls.Add(label);
				this.Controls.Add(this.fields[i]);
			}
			// 
			// buttonSearch
			// 
			this.buttonSearch.Image = global::Zalvozo.MusicPlayer.Properties.Resources.viewmag;
			this.buttonSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSearch.Location = new System.Drawing.Point(210, 180);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(72, 26);
			this.buttonSearch.Text = "Cerca";
			this.buttonSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// FormSearch
			// 
			this.AcceptButton = this.buttonSearch;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 216);
			this.Controls.Add(this.buttonSearch);
			this.Controls.Add(this.labelFilename);
			this.Controls.Add(this.imageArt);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FormSearch";
			this.Text = "Ricerca avanzata - Taldalor Music Player";
			((System.ComponentModel.ISupportInitialize)(this.imageArt)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
