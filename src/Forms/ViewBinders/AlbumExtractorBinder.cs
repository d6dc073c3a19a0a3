using System.Windows.Forms;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Core.Extractors;
using Zalvozo.MusicPlayer.Forms.Components;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
	/// <summary>
	/// Serve a legare l'estrattore dell'album a una combobox specificata
	/// </summary>
	class AlbumExtractorBinder : IExtractorBinder, System.IDisposable
	{
		private ComboBox comboBox;
		private AlbumExtractor extractor;

		/// <summary>
		/// Lega l'estrattore dell'album al controllo specificato
		/// </summary>
		public void Bind(DatabaseExtractor extractor, ComboBox comboBox)
		{
			// Releases the previous extractor and unhooks the previous combobox before rebinding.
			this.Dispose();
			this.extractor = (AlbumExtractor)extractor;
			this.extractor.ItemExtracted += this.extractor_ItemExtracted;

			this.comboBox = comboBox;
			this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox.SelectedIndexChanged += this.comboBox_SelectedIndexChanged;
			this.RefreshAlbum(false);
		}

		/// <summary>
		/// Rilascia tutte le risorse utilizzate dall'estrattore e lo scollega
		/// dalla combobox
		/// </summary>
		public void Dispose()
		{
			if (this.extractor != null)
			{
				this.extractor.Dispose();
			}
			if (this.comboBox != null)
			{
				this.comboBox.SelectedIndexChanged -= this.comboBox_SelectedIndexChanged;
			}
			this.extractor = null;
			this.comboBox = null;
		}

		/// <summary>
		/// Valore estratto
		/// </summary>
		private void extractor_ItemExtracted(object sender)
		{
			// Extraction may raise this off the UI thread, so the call is marshalled and waits for
			// the UI thread.
			if (this.comboBox.InvokeRequired)
			{
				this.comboBox.Invoke(new ItemExtractedEvent(this.extractor_ItemExtracted), sender);
			}
			else
			{
				// The newly extracted album is the last one in the extractor's list.
				int i = this.extractor.Items.Count - 1;

				// Keeps a separator directly before the final "new album" entry. With only that
				// entry present, one is always added.
				if (this.comboBox.Items.Count > 1)
				{
					if (this.comboBox.Items[this.comboBox.Items.Count - 2].GetType() != typeof(ImageComboSeparatorItem))
					{
						this.comboBox.Items.Insert(this.comboBox.Items.Count - 1, new ImageComboSeparatorItem());
					}
				}
				else
				{
					this.comboBox.Items.Insert(this.comboBox.Items.Count - 1, new ImageComboSeparatorItem());
				}

				if (!this.extractor.SupportsIcon(i))
				{
					// Count - 2 places the album just before the separator.
					this.comboBox.Items.Insert(this.comboBox.Items.Count - 2, this.extractor.Items[i]);
				}
				else
				{
					this.comboBox.Items.Insert(this.comboBox.Items.Count - 2, new ImageComboTileItem(this.extractor.Items[i], this.extractor.GetIcon(i), this.extractor.GetAlbumData(i), this.extractor.GetImage(i)));
				}
			}
		}

		/// <summary>
		/// Selezione di un elemento nella combobox
		/// </summary>
		private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.comboBox.SelectedIndex < 0)
			{
				return;
			}

			// Any item but the last fills with that album. The last opens the add-album dialog.
			if (this.comboBox.SelectedIndex < this.comboBox.Items.Count - 1)
			{
				this.extractor.StartFill(this.comboBox.SelectedItem.ToString());
			}
			else
			{
				FormAlbumEdit formAlbum = new FormAlbumEdit();
				if (formAlbum.ShowDialog() == DialogResult.OK)
				{
					Core.Database.AddAlbum(formAlbum.AlbumTitle, formAlbum.AlbumArtist, formAlbum.AlbumYear);
					this.RefreshAlbum(true);
				}
			}
		}

		/// <summary>
		/// Seleziona l'elemento della combobox successivo
		/// </summary>
		public void Next()
		{
			// Moves at most one step and never onto the separator or the final entry: the last
			// album stands at Count - 3.
			if (this.comboBox.SelectedIndex < this.comboBox.Items.Count - 3)
			{
				this.comboBox.SelectedIndex += 1;
			}
		}

		/// <summary>
		/// Aggiorna la combobox degli album
		/// </summary>
		private void RefreshAlbum(bool forceReload)
		{
			if (forceReload)
			{
				AlbumExtractor.Reload();
			}
			this.comboBox.Text = "";

			// The "new album" entry must exist before listing, since extracted items are inserted
			// ahead of it.
			this.comboBox.Items.Clear();
			this.comboBox.Items.Add(new ImageComboListItem("Nuovo album...", Properties.Resources.kedit));
			this.extractor.StartList();
		}

		/// <summary>
		/// Reload the view of albums to be extracted
		/// </summary>
		public void Reload()
		{
			// Refills only when an album, not the final entry, is selected.
			if (this.comboBox.SelectedIndex >= 0 && this.comboBox.SelectedIndex < this.comboBox.Items.Count - 1)
			{
				this.extractor.StartFill(this.comboBox.SelectedItem.ToString());
			}
		}
	}
}
