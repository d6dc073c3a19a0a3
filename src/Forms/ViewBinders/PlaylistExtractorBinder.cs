/*
 * Drives a playlist combo box from a PlaylistExtractor. Bind attaches both and starts listing.
 * Each extracted item is inserted above a separator and the final "Nuova playlist..." entry.
 * Picking a playlist starts filling it. Picking the last entry asks for a name, adds that playlist
 * to the database and lists everything again.
 */
using System;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Forms.Components;
using Zalvozo.MusicPlayer.Properties;
using Zalvozo.MusicPlayer.Core.Extractors;
using Zalvozo.MusicPlayer.Core;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
    class PlaylistExtractorBinder : IExtractorBinder, IDisposable
    {
        private bool autoLoading;
        private ComboBox comboBox;
        private PlaylistExtractor extractor;

        public void Bind(DatabaseExtractor extractor, ComboBox comboBox)
        {
            // Detaches from the combo box and disposes the extractor of any earlier Bind.
            this.Dispose();

            this.extractor = (PlaylistExtractor)extractor;
            this.extractor.ItemExtracted += new Zalvozo.MusicPlayer.Core.Extractors.ItemExtractedEvent(extractor_ItemExtracted);
            this.comboBox = comboBox;
            // DropDownList stops free typing, so the text always matches an item.
            this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);

            this.RefreshPlaylist(false);
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {   
            // Every index before the last one fills a playlist; the last index is the new-playlist
            // entry.
            if (this.comboBox.SelectedIndex < this.comboBox.Items.Count - 1)
            {
                this.extractor.StartFill(this.comboBox.SelectedItem.ToString());
            }
            else
            {
                FormPlaylistEdit inputForm = new FormPlaylistEdit();
                if (inputForm.ShowDialog() == DialogResult.OK)
                {
                    Database.AddPlaylist(inputForm.PlaylistName);

                    this.RefreshPlaylist(true);
                }
            }
        }

        public void Dispose()
        {
            if (extractor != null)
            {
                extractor.Dispose();
            }
            if (comboBox != null)
            {
                comboBox.SelectedIndexChanged -= new EventHandler(comboBox_SelectedIndexChanged);
            }

            extractor = null;
            comboBox = null;
        }

        private void extractor_ItemExtracted(object sender)
        {
            // When the event is raised on another thread, the call is replayed on the combo box's
            // thread and this run stops.
            if (this.comboBox.InvokeRequired)
            {
                comboBox.Invoke(new Core.Extractors.ItemExtractedEvent(extractor_ItemExtracted), sender);
                return;
            }

            // Reads the extractor's last item, taken to be the one just extracted.
            int index = extractor.Items.Count - 1;

            // Keeps a separator just above the final entry. [New] gains one and becomes [Sep,
            // New]; inserting P1 at Count - 2 gives [P1, Sep, New]. P2 finds the separator already
            // there and gives [P1, P2, Sep, New].
            if (comboBox.Items.Count > 1)
            {
                if (comboBox.Items[comboBox.Items.Count - 2].GetType() != typeof(ImageComboSeparatorItem))
                {
                    comboBox.Items.Insert(comboBox.Items.Count - 1, new ImageComboSeparatorItem());
                }
            }
            else
            {
                comboBox.Items.Insert(comboBox.Items.Count - 1, new ImageComboSeparatorItem());
            }

            // A "-" item becomes a separator between playlists.
            if (extractor.Items[index] == "-")
            {                
                comboBox.Items.Insert(comboBox.Items.Count - 2, new ImageComboSeparatorItem());
            }
            else
            {
                comboBox.Items.Insert(comboBox.Items.Count - 2, new ImageComboListItem(extractor.Items[index], extractor.GetIcon(index)));
            }
        }

        /// <summary>
        /// Stops before the separator and the new-playlist entry, so it never triggers the dialog:
        /// the last playlist stands at Count - 3.
        /// </summary>
        public void Next()
        {
            if (comboBox.SelectedIndex < comboBox.Items.Count - 3)
            {
                comboBox.SelectedIndex += 1;
            }
        }

        private void RefreshPlaylist(bool forceReload)
        {
            if (forceReload)
            {
                // Used only after a playlist has been added, before listing again.
                PlaylistExtractor.Reload();
            }

            comboBox.Text = "";
            // The new-playlist entry is re-added as the only item, and StartList fills the rest
            // through ItemExtracted.
            comboBox.Items.Clear();
            comboBox.Items.Add(new ImageComboListItem("Nuova playlist...", Resources.kedit));
            extractor.StartList();
        }

        public void Reload()
        {
            // Refills only when a playlist is selected, never for the new-playlist entry.
            if (this.comboBox != null && this.comboBox.SelectedIndex >= 0 && this.comboBox.SelectedIndex < this.comboBox.Items.Count - 1)
            {
                this.extractor.StartFill(this.comboBox.SelectedItem.ToString());
            }
        }
    }
}
