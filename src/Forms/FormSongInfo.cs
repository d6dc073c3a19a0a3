/*
 * Shows and edits one song's tags in a tool window, with a database view and a list of other files
 * that can take the same values. The form keeps two songs: original, the one it was opened with,
 * and edit, a clone that every text box and combo writes into as it changes. A song given directly
 * is shown at once. A file name is loaded in the background and shown when the load event reaches
 * the UI thread, and an auto-tag lookup result is shown the same way. Nothing is written until
 * closing: edit is saved if it differs from original or if files in the multi list are checked,
 * and the checked fields are then copied to those files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TagLib;

using Zalvozo.MusicPlayer.Properties;

using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Core.DataBinders;

namespace Zalvozo.MusicPlayer.Forms
{
    public partial class FormSongInfo : Form
    {
        /// <summary>
        /// Displays the given song right away; its values fill the fields and become the base of
        /// the clone that collects edits.
        /// </summary>
        public FormSongInfo(Song song)
        {
            InitializeComponent();
            InitializeGraphics();

            original = song;
            DisplaySong( song );
        }

        /// <summary>
        /// Until the background load reports back, edit stays null and the fields stay empty; the
        /// handlers are attached before StartLoad so a load or failure raised during the call still
        /// reaches them.
        /// </summary>
        public FormSongInfo(string filename)
        {
            InitializeComponent();
            InitializeGraphics();

            original = new Song(filename);
            original.Loaded += new SongLoadedEvent(song_Loaded);
            original.Error += new SongErrorEvent(song_Error);
            original.StartLoad();
        }

        private void autosong_Error(object sender, Exception exception)
        {
            // The search reports from the worker, so the call is passed to the UI thread first.
            if (this.InvokeRequired)
            {
                this.Invoke(new SongErrorEvent(autosong_Error), new object[] { sender, exception });
                return;
            }

            Notifier.NotifyWarning(exception.Message);

            // The lookup failed, so the button is offered again for another try.
            buttonAutoTag.Visible = true;
            buttonAutoTag.Enabled = true;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                // Files chosen here arrive checked, so they take part in the save on closing; the
                // opened file itself and files that fail to load are left out by ImportFilelist.
                ImportFilelist(openFile.FileNames, true);
            }
        }

        private void buttonAutoTag_Click(object sender, EventArgs e)
        {
            // The lookup starts only from the title and artist currently typed; on success
            // song_Loaded passes the result to DisplaySong, which clones it into edit but keeps
            // original's file name, so the found tags replace the typed ones for the same file.
            Song result = new Song();
            result.Title = textTitle.Text;
            result.Artist = comboArtist.Text;
            result.Loaded += new SongLoadedEvent(song_Loaded);
            result.Error += new SongErrorEvent(autosong_Error);
            result.SetBinder(MusicBrainzBinder.Create());

            // Disabled while the lookup runs: autosong_Error turns it back on, and DisplaySong
            // shows it again when a loaded result has no DbId above zero.
            buttonAutoTag.Enabled = false;
            result.StartLoad();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            listMulti.Items.Clear();
        }

        private void buttonDatabase_Click(object sender, EventArgs e)
        {
            // Unchecks every toolbar button so only the pressed one shows as active; the cast
            // assumes the strip holds only ToolStripButtons.
            foreach (ToolStripButton button in toolStripBottom.Items)
            {
                button.Checked = false;
            }
            buttonDatabase.Checked = true;
            DisplayPanel(panelDatabase);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            int index = listMulti.SelectedIndex;
            if (index >= 0)
            {
                // The last item has nowhere to go. Moving the selection with the item lets
                // repeated clicks keep pushing the same file down, and list order sets the track
                // numbers given on closing.
                if (index != listMulti.Items.Count - 1)
                {
                    object move = listMulti.Items[index + 1];
                    listMulti.Items[index + 1] = listMulti.Items[index];
                    listMulti.Items[index] = move;

                    listMulti.SelectedIndex = index + 1;
                }
            }
        }

        private void buttonFile_Click(object sender, EventArgs e)
        {

        }

        private void buttonMulti_Click(object sender, EventArgs e)
        {
            // The list is filled from the folder only while it is empty, so files added or
            // reordered by hand are kept on later visits; after a Clear, the next visit reloads
            // the folder.
            if (listMulti.Items.Count == 0)
            {
                ListInFolderFiles();
            }

            foreach (ToolStripButton button in toolStripBottom.Items)
            {
                button.Checked = false;
            }
            buttonMulti.Checked = true;
            DisplayPanel(panelMulti);
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < listMulti.Items.Count; index++)
            {
                listMulti.SetItemChecked(index, true);
            }
        }

        private void buttonTag_Click(object sender, EventArgs e)
        {
            // With any file checked for multi edit, the title is locked because each file keeps
            // its own, and each other field is editable only if its box under the list is checked;
            // with none checked, every field is editable.
            textTitle.Enabled = listMulti.CheckedIndices.Count == 0;
            comboArtist.Enabled = listMulti.CheckedIndices.Count == 0 || checkMultipleArtist.Checked;
            textAlbum.Enabled = listMulti.CheckedIndices.Count == 0 || checkMultipleAlbum.Checked;
            textYear.Enabled = listMulti.CheckedIndices.Count == 0 || checkMultipleYear.Checked;
            textTracknumber.Enabled = listMulti.CheckedIndices.Count == 0 || checkMultipleTracknumber.Checked;
            comboGenre.Enabled = listMulti.CheckedIndices.Count == 0 || checkMultipleGenre.Checked;
            textComment.Enabled = listMulti.CheckedIndices.Count == 0 || checkMultipleComment.Checked;

            foreach (ToolStripButton button in toolStripBottom.Items)
            {
                button.Checked = false;
            }
            buttonTag.Checked = true;
            DisplayPanel(panelTags);
        }

        private void buttonUnselectAll_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < listMulti.Items.Count; index++)
            {
                listMulti.SetItemChecked(index, false);
            }
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            int index = listMulti.SelectedIndex;
            // index > 0 rules out both no selection (-1) and the first item.
            if (index > 0)
            {
                object move = listMulti.Items[index - 1];
                listMulti.Items[index - 1] = listMulti.Items[index];
                listMulti.Items[index] = move;

                listMulti.SelectedIndex = index - 1;
            }
        }

        private void comboArtist_TextChanged(object sender, EventArgs e)
        {
            edit.Artist = comboArtist.Text;
        }

        private void comboGenre_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, and edit.Genre then becomes null.
            edit.Genre = (string)comboGenre.SelectedItem;
        }

        private void DisplayPanel(Panel selected)
        {
            // The three panels share one position and size, so the chosen one is shown alone by
            // hiding them all first.
            foreach (Panel panel in panels)
            {
                panel.Visible = false;
            }
            selected.Visible = true;
        }

        private void DisplaySong(Song song)
        {
            // The clone is what the field handlers change. Its file name comes from original
            // because an auto-tag result is a separate song that must still be saved to the opened
            // file.
            edit = (Song)song.Clone();
            edit.Filename = original.Filename;

            this.Text = song.ToString();

            labelFilename.Text = original.Filename;
            // Setting each control fires its change handler, which writes the same value into
            // edit, so edit still matches song after this block.
            textTitle.Text = song.Title;
            comboArtist.Text = song.Artist;
            textAlbum.Text = song.Album;
            textYear.Text = song.Year;
            textTracknumber.Text = song.Tracknumber;
            textComment.Text = song.Comment;

            // A genre missing from the list falls back to Other. Selecting it fires
            // comboGenre_SelectedIndexChanged, so edit.Genre becomes Other too: a song tagged with
            // an unlisted genre is saved as Other if it is saved. If Other is also missing, index
            // -1 clears the selection.
            int genreIndex = comboGenre.Items.IndexOf(edit.Genre);
            comboGenre.SelectedIndex = genreIndex < 0 ? comboGenre.Items.IndexOf("Other") : genreIndex;

            // A DbId above zero marks a song in the archive, which gets its database details and
            // panel button; any other song is offered the auto-tag lookup instead.
            if (edit.DbId > 0)
            {
                textId.Text = edit.DbId.ToString();
                textData.Text = edit.Date;
                textCount.Text = edit.ListenCount.ToString();
                SetPreference(edit.Preference);

                string[] albums = Database.GetAlbumsContains(edit);
                if (albums != null)
                {
                    listAlbums.Items.AddRange(albums);
                }

                string[] playlists = Database.GetPlaylistsContains(edit);
                if (playlists != null)
                {
                    listPlaylists.Items.AddRange(playlists);
                }

                buttonDatabase.Visible = true;
                
            }
            else
            {
                buttonAutoTag.Visible = true;
                buttonAutoTag.Enabled = true;
            }
        }

        private void FormSongInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A dialog opened on a file and closed before its song loaded has nothing to save.
            if (edit == null)
            {
                return;
            }

            // Worked out before any saving, since KeepSaved copies edit into original.
            bool change = !edit.Equals(original);

            // With files checked, edit is saved even without changes, and then the chosen fields
            // are copied to every checked file.
            if (listMulti.CheckedIndices.Count > 0)
            {
                try
                {
                    edit.Update();
                    KeepSaved();
                }
                catch(Exception exception)
                {
                    if (MessageBox.Show(exception.Message + "\n\nRitentare l'aggiornamento in un secondo momento?", 
                        "Franz Music Player", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, 
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Yes keeps the dialog open for a retry; No goes on to the checked files
                        // without saving this song or copying it back to original.
                        e.Cancel = true;
                        return;
                    }
                }

                int tracknumber;
                // An empty or non-numeric track number parses as 0. Each checked file gets the
                // next number in list order: from 3 the files get 4, 5 and 6, and from empty they
                // get 1, 2 and 3.
                int.TryParse( edit.Tracknumber, out tracknumber );

                foreach (Song song in listMulti.CheckedItems)
                {
                    if (checkMultipleArtist.Checked)
                    {
                        song.Artist = edit.Artist;
                    }
                    if (checkMultipleAlbum.Checked)
                    {
                        song.Album = edit.Album;
                    }
                    if (checkMultipleYear.Checked)
                    {
                        song.Year = edit.Year;
                    }
                    if (checkMultipleTracknumber.Checked)
                    {
                        song.Tracknumber = Convert.ToString( ++tracknumber );
                    }
                    if (checkMultipleGenre.Checked)
                    {
                        song.Genre = edit.Genre;
                    }
                    if (checkMultipleComment.Checked)
                    {
                        song.Comment = edit.Comment;
                    }

                    try
                    {
                        song.Update();
                    }
                    catch (Exception exception)
                    {
                        if (MessageBox.Show(exception.Message + "\n\nRitentare l'aggiornamento in un secondo momento?",
                            "Franz Music Player", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // Files before this one are already saved. Closing again reapplies
                            // everything from the start with the same numbers, because the counter
                            // restarts from edit.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            else if (change)
            {
                // Without checked files, the song is written only when edit differs from original.
                // On failure, Yes keeps the dialog open and No lets it close, which drops the
                // edits.
                try
                {
                    edit.Update();
                    KeepSaved();
                }
                catch(Exception exception)
                {
                    if (MessageBox.Show(exception.Message + "\n\nRitentare l'aggiornamento in un secondo momento?",
                        "Franz Music Player", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// The song the dialog was opened with, the one in the list, takes the saved values and
        /// the file's new name.
        /// </summary>
        private void KeepSaved()
        {
            edit.CopyTo(original);
            original.Filename = edit.Filename;
            original.NotifyChanged();
        }

        private void FormSongInfo_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.FromArgb(110, 100, 100));
            // Draws a thin line across the window just above the panels; panelTags.Top serves all
            // three because they share one position.
            e.Graphics.DrawRectangle(pen, new Rectangle(0, panelTags.Top - 1, this.Width, 1));
            pen.Dispose();
        }

        private void ImportFilelist(string[] files, bool autoCheck)
        {
            foreach (string file in files)
            {
                // The opened file is skipped so it is not listed as a target of its own multi
                // edit.
                if (file != edit.Filename)
                {
                    try
                    {
                        Song song = new Song(file);
                        // Each file is read here before it is listed; one that throws while
                        // opening or loading is skipped without a message.
                        song.Load();

                        listMulti.Items.Add(song);
                        if (autoCheck)
                        {
                            // Checks the item just added, which is the last in the list.
                            listMulti.SetItemChecked(listMulti.Items.Count - 1, true);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void InitializeGraphics()
        {
            // Artist suggestions need the database; if that fails, the combo starts empty and
            // typing an artist still works.
            try
            {
                // Load artists from database
                comboArtist.Items.AddRange(Database.GetArtists());
            }
            catch
            {
            }

            // Load genres from TagLib
            comboGenre.Items.AddRange(Genres.Audio);

            // Prebuild star List
            pictureStars = new List<PictureBox>(new PictureBox[]
            {
                pictureStar1,
                pictureStar2,
                pictureStar3,
                pictureStar4,
                pictureStar5,
            });

            // Prebuild panel layer
            panels = new Panel[]
            {
                panelTags,
                panelDatabase,
                panelMulti,
            };

            // Show only the tags panel
            DisplayPanel(panelTags);
        }

        private void ListInFolderFiles()
        {
            // Lists files with the opened file's extension in its folder, so for a.mp3 the pattern
            // is *.mp3. They arrive unchecked, so nothing changes unless the user checks them.
            string folder = Path.GetDirectoryName(original.Filename);
            string extension = "*" + Path.GetExtension(original.Filename);
            string[] files = Directory.GetFiles(folder, extension);

            listMulti.Items.Clear();
            ImportFilelist(files, false);
        }

        private void listMulti_DragDrop(object sender, DragEventArgs e)
        {
            string[] values = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Dropped files arrive checked, like those from the open dialog.
            ImportFilelist(values, true);
        }

        private void listMulti_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // The list only takes dropped files, and only reads them, so the drop is a copy;
                // anything else shows the no-drop cursor.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void pictureStar_Click(object sender, EventArgs e)
        {
            // The star number is the last character of the control's name, so pictureStar3 gives
            // 3; a star control renamed without a trailing digit would make this conversion fail.
            byte number = Convert.ToByte(((Control)sender).Name.Substring(((Control)sender).Name.Length - 1));
            edit.Preference = number;
            SetPreference(number);
            // As the song menu's Preferenza, an archive song's rating is stored at once.
            if (edit.GetBinder() != null && edit.GetBinder().GetType() == typeof(MusicDatabaseBinder))
            {
                // Setting original as well keeps both songs in step on a rating that is already
                // stored here.
                original.Preference = number;
                ((MusicDatabaseBinder)edit.GetBinder()).UpdatePreferences(edit);
            }
        }

        private void SetPreference(int pref)
        {
            for (int i = 0; i < pictureStars.Count; i++)
            {
                // Star i is full when i < pref, following the order of pictureStars. A rating of 3
                // fills the first three and gives the last two star_light, and 0 gives all five
                // star_light.
                pictureStars[i].Image = i < pref ? Resources.star : Resources.star_light;
            }
        }

        private void song_Error(object sender, Exception exception)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SongErrorEvent(song_Error), new object[] { sender, exception });
                return;
            }
            
            // The form has nothing to show when its file can't be loaded, so it is hidden before
            // the error is reported.
            this.Hide();
            Notifier.NotifyError(exception.Message, true);
        }

        private void song_Loaded(object sender)
        {
            if (this.InvokeRequired)
            {
                // Invoke runs the call on the UI thread and waits for it, so the worker's call
                // returns only after the song is displayed.
                this.Invoke(new SongLoadedEvent(song_Loaded), new object[] { sender });
                return;
            }

            // sender is either original, from the file-name constructor, or an auto-tag result.
            DisplaySong((Song)sender);
        }

        private void textAlbum_TextChanged(object sender, EventArgs e)
        {
            // Each field handler copies its control's text straight into edit. DisplaySong creates
            // edit before it fills the fields.
            edit.Album = textAlbum.Text;
        }

        private void textComment_TextChanged(object sender, EventArgs e)
        {
            edit.Comment = textComment.Text;
        }

        private void textTitle_TextChanged(object sender, EventArgs e)
        {
            edit.Title = textTitle.Text;
        }

        private void textTracknumber_TextChanged(object sender, EventArgs e)
        {
            edit.Tracknumber = textTracknumber.Text;
        }

        private void textYear_TextChanged(object sender, EventArgs e)
        {
            edit.Year = textYear.Text;
        }
    }
}
