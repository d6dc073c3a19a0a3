using System;
using System.Drawing;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Forms.Viewers;
using Zalvozo.MusicPlayer.Players;

namespace Zalvozo.MusicPlayer.Library
{
	/// <summary>
	/// Mostra il commento della canzone in riproduzione come didascalia sopra la foto
	/// </summary>
	class QuoteViewer : IPlayable
	{
		private const int MARGIN = 4;

		private PictureBox box;
		private PhotoViewer photoViewer;
		private string quote;

		/// <summary>
		/// Va creato dopo il PhotoViewer dello stesso riquadro, così disegna sopra la foto
		/// </summary>
		public QuoteViewer(PictureBox box, PhotoViewer photoViewer)
		{
			this.box = box;
			this.photoViewer = photoViewer;
			this.quote = "";
			this.box.Paint += box_Paint;
		}

		/// <summary>
		/// La didascalia occupa la parte bassa della foto corrente, su fondo semitrasparente
		/// </summary>
		private void box_Paint(object sender, PaintEventArgs e)
		{
			Image photo = this.photoViewer.CurrentPhoto;
			if (this.quote == "" || photo == null)
				return;

			Point offset = this.photoViewer.CurrentOffset;
			SizeF size = e.Graphics.MeasureString(this.quote, this.box.Font, photo.Width - MARGIN * 2);
			int height = Math.Min(photo.Height, (int)Math.Ceiling(size.Height) + MARGIN * 2);
			Rectangle caption = new Rectangle(offset.X, offset.Y + photo.Height - height, photo.Width, height);

			using (Brush back = new SolidBrush(Color.FromArgb(160, 0, 0, 0)))
				e.Graphics.FillRectangle(back, caption);
			using (Brush fore = new SolidBrush(Color.WhiteSmoke))
				e.Graphics.DrawString(this.quote, this.box.Font, fore, new RectangleF(caption.X + MARGIN, caption.Y + MARGIN, caption.Width - MARGIN * 2, caption.Height - MARGIN * 2));
		}

		/// <summary>
		/// Il commento non cambia con la pausa
		/// </summary>
		public void Play()
		{
		}

		public void Play(Song song)
		{
			if (song != null)
			{
				this.quote = song.Comment.Trim();
				this.box.Invalidate();
			}
		}

		public void Stop()
		{
			this.quote = "";
			this.box.Invalidate();
		}

	}
}
