using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Players;
using Zalvozo.MusicPlayer.Graphic;

namespace Zalvozo.MusicPlayer.Forms.Viewers
{
	/// <summary>
	/// Rappresenta il visualizzatore di immagini nella finestra principale
	/// </summary>
	class PhotoViewer : IPlayable
	{
		/// <summary>
		/// The image area is the box minus 12 on each side, which is where the "- 24" in the size
		/// requests comes from.
		/// </summary>
		private const int H_BORDER = 12;
		private const int W_BORDER = 12;
		private PictureBox box;
		private Image current;
		private IImageProvider imageProvider;
		private string preferredAlbum;
		private string preferredArtist;

		/// <summary>
		/// Inizializza una nuova istanza di PhotoViewer
		/// </summary>
		public PhotoViewer(PictureBox box)
		{
			this.box = box;
			this.preferredArtist = "";
			this.preferredAlbum = "";
			this.box.Resize += box_Resize;
			this.box.Paint += box_Paint;
			// No image provider exists yet, so this always starts with the scaled default image.
			this.ChangePicture();
		}

		/// <summary>
		/// Funzione Resize
		/// </summary>
		private void box_Resize(object sender, EventArgs e)
		{
			if (this.imageProvider != null)
			{
				this.current = this.imageProvider.GetCurrentImage(new Size(this.box.Width - 24, this.box.Height - 24));
			}
			if (this.current == null)
			{
				this.current = ImageUtil.GetScaledImage(global::Zalvozo.MusicPlayer.Properties.Resources._default, new Size(this.box.Width - 24, this.box.Height - 24));
			}
			this.Refresh();
		}

		/// <summary>
		/// Gestione dell'evento di Repaint del controllo
		/// </summary>
		private void box_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics;
			Image frame;

			if (this.current != null)
			{
				graphics = e.Graphics;

				// CLEAR
				graphics.Clear(this.box.BackColor);

				// Area
				Brush brush = new SolidBrush(Color.FromArgb(10, 10, 10));
				// Dark backing that reaches 2 px past the image area on each side. For a 200x150
				// box it is 180x130 at (10,10).
				graphics.FillRectangle(brush, new Rectangle(W_BORDER - 2, H_BORDER - 2, box.Width - (W_BORDER * 2) + 4, box.Height - (H_BORDER * 2) + 4));

				// Draw image
				Rectangle rectangle = new Rectangle((int)((box.Width - current.Width) / 2d), (int)((box.Height - current.Height) / 2d), current.Width, current.Height);
				// Centered, with the offset truncated. A 176-wide image in a 200-wide box starts
				// at x = 12.
				graphics.DrawImage(this.current, rectangle);

				// Frame
				ImageAttributes wrapMode = new ImageAttributes();
				wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.Tile);

				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_t;
				// Edges repeat a 1 px strip of each source through the Tile wrap mode. They run
				// from 38 px in to 38 px short of the far end, overlapping the 40 px corners by 2.
				graphics.DrawImage(frame, new Rectangle(40 - 2, 0, box.Width - ((40 - 2) * 2), 16), 0, 0, 1, 16, GraphicsUnit.Pixel, wrapMode);
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_b;
				graphics.DrawImage(frame, new Rectangle(40 - 2, box.Height - 17, box.Width - ((40 - 2) * 2), 16), 0, 0, 1, 16, GraphicsUnit.Pixel, wrapMode);
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_l;
				graphics.DrawImage(frame, new Rectangle(0, 40 - 2, 16, box.Height - ((40 - 2) * 2)), 0, 0, 16, 1, GraphicsUnit.Pixel, wrapMode);
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_r;
				graphics.DrawImage(frame, new Rectangle(box.Width - 17, 40 - 2, 16, box.Height - ((40 - 2) * 2)), 0, 0, 16, 1, GraphicsUnit.Pixel, wrapMode);

				// Corners are drawn after the edges so they cover the overlap.
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_tl;
				graphics.DrawImage(frame, new Point(0, 0));
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_tr;
				graphics.DrawImage(frame, new Point(box.Width - 40, 0));
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_bl;
				graphics.DrawImage(frame, new Point(0, box.Height - 40));
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_br;
				graphics.DrawImage(frame, new Point(box.Width - 40, box.Height - 40));

				// Each middle ornament gets a dark patch painted over the edge strip beneath it
				// first.
				graphics.FillRectangle(brush, new Rectangle(box.Width / 2 - 11, 6, 22, 6));
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_tt;
				graphics.DrawImage(frame, new Point(box.Width / 2 - 15, 0));

				graphics.FillRectangle(brush, new Rectangle(box.Width / 2 - 11, box.Height - 12, 22, 6));
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_bb;
				graphics.DrawImage(frame, new Point(box.Width / 2 - 15, box.Height - 15));

				graphics.FillRectangle(brush, new Rectangle(6, box.Height / 2 - 15, 6, 30));
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_ll;
				graphics.DrawImage(frame, new Point(0, box.Height / 2 - 17));
				
				graphics.FillRectangle(brush, new Rectangle(box.Width - 12, box.Height / 2 - 15, 6, 30));
				frame = global::Zalvozo.MusicPlayer.Properties.Resources.frame_rr;
				graphics.DrawImage(frame, new Point(box.Width - 16, box.Height / 2 - 17));

				brush.Dispose();
				wrapMode.Dispose();
			}
		}

		/// <summary>
		/// Passa all'immagine successiva, o a quella predefinita se non ce ne sono
		/// </summary>
		public void ChangePicture()
		{
			// The previous bitmap is released before the next is loaded, and a full collection is
			// then forced.
			if (this.current != null)
			{
				this.current.Dispose();
			}
			this.current = null;
			GC.Collect();

			if (this.imageProvider != null)
			{
				this.current = this.imageProvider.GetNextImage(new Size(this.box.Width - 24, this.box.Height - 24));
			}
			// A missing provider or no next image falls back to the default picture at the same
			// size.
			if (this.current == null)
			{
				this.current = ImageUtil.GetScaledImage(global::Zalvozo.MusicPlayer.Properties.Resources._default, new Size(this.box.Width - 24, this.box.Height - 24));
			}
			this.Refresh();
		}

		/// <summary>
		/// Esegue il comando di rimozione dell'immagine corrente dal disco e dall'indice
		/// </summary>
		public void DeleteCurrent()
		{
			if (this.imageProvider != null)
			{
				this.imageProvider.DeleteCurrent();
				this.ChangePicture();
			}
		}

		/// <summary>
		/// Non esegue alcuna operazione
		/// </summary>
		public void Play()
		{
			// ** Nothing **
		}

		/// <summary>
		/// Cambia la canzone e se necessario dà file casuale alla visualizzazione
		/// </summary>
		public void Play(Song song)
		{
			if (song != null)
			{
				// With no preferred album, the song artist's photos are shown. Otherwise album
				// photos are used, falling back to the song artist's photos when the album has
				// none.
				if (this.preferredAlbum == "")
				{
					this.imageProvider = new ArtistImageProvider(song.Artist);
				}
				else
				{
					this.imageProvider = new AlbumImageProvider(this.preferredArtist, this.preferredAlbum);
					if (this.imageProvider.GetImageCount() == 0)
					{
						this.imageProvider = new ArtistImageProvider(song.Artist);						
					}
				}
				this.ChangePicture();
			}
		}

		/// <summary>
		/// Aggiorna il pannello dei contenuti
		/// </summary>
		public void Refresh()
		{
			this.box.Invalidate();
		}

		/// <summary>
		/// Imposta le informazioni dell'album e dell'artista sulle quali lavorare
		/// </summary>
		public void SetPreferredAlbum(string artist, string album)
		{
			this.preferredArtist = artist;
			this.preferredAlbum = album;
		}

		/// <summary>
		/// Esegue il trasferimento di controllo al gestore delle figure
		/// </summary>
		public void StartManager()
		{
			Process process = new Process();
			process.StartInfo.FileName = Program.GetProgramFolder() + "photomng.exe";
			// The artist branch needs imageProvider to be an ArtistImageProvider, which Play sets
			// only while the preferred album is empty; before any song has played there is no
			// artist whose photos could be managed.
			if (preferredAlbum == "")
			{
				if (this.imageProvider == null)
				{
					return;
				}
				// Output folder is the database folder plus artist plus "\Photos", for example
				// "C:\Db" + "\" + "Abc" + "\Photos".
				process.StartInfo.Arguments =
					"-artist \"" + EscapeArgument(((ArtistImageProvider)this.imageProvider).Artist) + "\"" +
					" -out \"" + Path.GetDirectoryName(Properties.Settings.Default.DatabaseFilename) + Path.DirectorySeparatorChar + EscapeArgument(((ArtistImageProvider)this.imageProvider).Artist) + "\\Photos\"";
			}
			else
			{
				process.StartInfo.Arguments =
					"-artist \"" + EscapeArgument(this.preferredArtist) + "\"" +
					" -album \"" + EscapeArgument(this.preferredAlbum) + "\"" +
					" -out \"" + Properties.Settings.Default.MusicFolder + "Resources\\Album\"";
			}

			// A failed launch, such as a missing photomng.exe, is reported to the user instead of
			// thrown.
			try
			{
				process.Start();
			}
			catch (Exception ex)
			{
				Notifier.NotifyError("Impossibile avviare il software per la gestione delle foto.\n" + ex.Message);
			}
			// The manager runs on by itself: only the handle to it is released.
			process.Dispose();
		}

		/// <summary>
		/// Rende sicuro un valore da inserire tra virgolette nella riga di comando
		/// </summary>
		private static string EscapeArgument(string value)
		{
			// Null or empty is returned as is. Concatenation turns null into an empty argument.
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}

			StringBuilder builder = new StringBuilder();
			int backslashes = 0;

			// Backslashes are literal unless a quote follows. Before a quote they are doubled plus
			// one so the quote stays literal. Trailing ones are doubled because the closing quote
			// follows. For example a\"b becomes a\\\"b, and dir\ becomes dir\\.
			foreach (char ch in value)
			{
				if (ch == '\\')
				{
					backslashes++;
					continue;
				}
				if (ch == '"')
				{
					builder.Append('\\', backslashes * 2 + 1);
				}
				else
				{
					builder.Append('\\', backslashes);
				}
				builder.Append(ch);
				backslashes = 0;
			}
			builder.Append('\\', backslashes * 2);
			return builder.ToString();
		}

		/// <summary>
		/// Interrompe la selezione delle immagini dell'artista
		/// </summary>
		public void Stop()
		{
			if (this.current != null)
			{
				this.current.Dispose();
				this.current = null;
			}
			// Shows the default resource unscaled, unlike the scaled copy used elsewhere.
			this.current = global::Zalvozo.MusicPlayer.Properties.Resources._default;
			this.Refresh();
		}

		/// <summary>
		/// Ottiene l'offset della foto corrente
		/// </summary>
		public Point CurrentOffset
		{
			// Same centering as in box_Paint.
			get { return new Point((int)((box.Width - current.Width) / 2d), (int)((box.Height - current.Height) / 2d)); }
		}

		/// <summary>
		/// Ottiene la foto corrente dell'artista
		/// </summary>
		public Image CurrentPhoto
		{
			get { return this.current; }
		}
	}
}
