/*
 * Drives the main window through its private controls, read by name. Each test stores songs in a
 * temporary database, switches sections with toolbar buttons and picks entries in the collection
 * combo. It then waits for Program.Instance.Songlist to show the expected titles. Dialogs the
 * window opens are answered by handlers registered before the action that opens them; the handlers
 * fill in the fields and close the dialog. The last test checks the queued worker directly,
 * without the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Forms;
using Zalvozo.MusicPlayer.Forms.Components;

namespace Zalvozo.MusicPlayer.Tests
{
    /// <summary>
    /// The sections and the song menu of the main window, on a database of stored songs.
    /// </summary>
    public class SectionsTests
    {
        /// <summary>
        /// Reads a private field of the started form by name, e.g.
        /// Control&lt;ComboBox&gt;("imageComboCollection").
        /// </summary>
        private static T Control<T>(string name)
        {
            return Started.Field<T>(Started.Form, name);
        }

        /// <summary>
        /// Waits until an entry with that text is listed before selecting it, because the combo may
        /// still be filling. Setting SelectedItem is what makes the section act on the choice.
        /// </summary>
        private static void Choose(string text)
        {
            ComboBox combo = Control<ComboBox>("imageComboCollection");
            Assert.True(Wait.Until(() => combo.Items.Cast<object>().Any(i => i.ToString() == text)));
            combo.SelectedItem = combo.Items.Cast<object>().First(i => i.ToString() == text);
        }

        /// <summary>
        /// Waits until the song list holds exactly these titles, in this order; on failure the
        /// message shows the titles it had. The never-true Wait.Until after it only serves as a
        /// pause of up to 100 ms before the caller uses the list.
        /// </summary>
        private static SongList Loaded(params string[] titles)
        {
            SongList songlist = Program.Instance.Songlist;
            Assert.True(Wait.Until(() => songlist.ConvertAll(s => s.Title).SequenceEqual(titles)), string.Join(",", songlist.ConvertAll(s => s.Title)));
            Wait.Until(() => false, 100);
            return songlist;
        }

        /// <summary>
        /// Selects the given rows of the song view and deselects every other row, so menu commands
        /// act on just these.
        /// </summary>
        private static void Select(params int[] indices)
        {
            ListView list = Control<ListView>("listViewSongs");
            foreach (ListViewItem item in list.Items)
                item.Selected = indices.Contains(item.Index);
        }

        [Fact]
        public void SearchListsMatchesAndKeepsEarlierSearches()
        {
            using (TempLibrary library = new TempLibrary())
            {
                library.Store("Alba", "Rossi");
                library.Store("Sera", "Bianchi");
                Control<ToolStripButton>("buttonSearch").PerformClick();
                ComboBox combo = Control<ComboBox>("imageComboCollection");
                foreach (string search in new[] { "alb", "ser" })
                {
                    combo.Text = search;
                    // OnKeyDown is not public, so it is invoked through reflection to simulate
                    // Return in the search box. That runs the search for the typed text.
                    combo.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { new KeyEventArgs(Keys.Return) });
                    Loaded(search == "alb" ? "Alba" : "Sera");
                    Assert.True(Wait.Until(() => combo.Items.Cast<object>().Any(i => i.ToString() == search)));
                }
                // Each earlier search once, above the separator and the advanced search.
                Assert.Equal(new[] { "alb", "ser" }, combo.Items.Cast<object>().Take(combo.Items.Count - 2).Select(i => i.ToString()));
                // With two searches, index 2 is the separator, and the last item is the advanced
                // search entry.
                Assert.IsType<ImageComboSeparatorItem>(combo.Items[2]);
                // No selection searches nothing.
                combo.SelectedIndex = -1;

                // Choosing the last entry opens FormSearch; the handler registered first closes
                // it, and the combo text must be left empty.
                Dialogs.Answer<FormSearch>(dialog => dialog.Close());
                combo.SelectedItem = combo.Items[combo.Items.Count - 1];
                Assert.Equal("", combo.Text);
            }
        }

        [Fact]
        public void PlaylistSectionKeepsADraggedOrderAndForgetsARemovedSong()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song[] songs = { library.Store("Uno", "Rossi"), library.Store("Due", "Rossi"), library.Store("Tre", "Rossi") };
                Control<ToolStripButton>("buttonPlaylist").PerformClick();
                // Nothing chosen yet: nothing to reload.
                Control<Forms.ViewBinders.IExtractorBinder>("extractorBinder").Reload();
                // Registered before Choose opens the dialog: it names the new playlist "Mia" and
                // confirms.
                Dialogs.Answer<FormPlaylistEdit>(dialog =>
                {
                    Started.Field<TextBox>(dialog, "textName").Text = "Mia";
                    Started.Field<Button>(dialog, "buttonOk").PerformClick();
                });
                Choose("Nuova playlist...");
                // The songs are added straight into the database after the playlist exists, so
                // choosing "Mia" loads all three.
                foreach (Song song in songs)
                    Database.AddToPlaylist("Mia", song);

                Choose("Mia");
                Loaded("Uno", "Due", "Tre");
                // Moves row 0 (Uno) to index 2, giving Due, Tre, Uno. The same order must be
                // written to PlayNumber's Ordinal column.
                Control<SortableListView>("listViewSongs").MoveItems(new[] { 0 }.ToList(), 2);
                Assert.True(Wait.Until(() => Database.GetIntegerList("SELECT CodSong FROM PlayNumber ORDER BY Ordinal").SequenceEqual(new[] { songs[1].DbId, songs[2].DbId, songs[0].DbId })));

                // Switching to another section and back checks that the stored order is read
                // again.
                Choose("Tutte");
                Loaded("Due", "Tre", "Uno");
                Choose("Mia");
                Loaded("Due", "Tre", "Uno");
                // Row 1 is Tre. Two rows left in PlayNumber show it was taken out of the playlist
                // and not just out of the view.
                Select(1);
                Control<ToolStripMenuItem>("menuViewDeleteFromList").PerformClick();
                Loaded("Due", "Uno");
                Assert.Equal(2, Database.GetInteger("SELECT COUNT(*) FROM PlayNumber"));
            }
        }

        [Fact]
        public void RandomListChosenWhileASongPlaysHoldsEachSongOnce()
        {
            using (TempLibrary library = new TempLibrary())
            {
                library.Store("Uno", "Rossi");
                library.Store("Due", "Rossi");
                library.Store("Tre", "Rossi");
                Control<ToolStripButton>("buttonPlaylist").PerformClick();
                Choose("Tutte");
                SongList songlist = Loaded("Due", "Tre", "Uno");
                // SkipAt(0) starts a song, so the random list is chosen while one plays.
                songlist.SkipAt(0);
                Choose("Casuale");
                Assert.True(Wait.Until(() => songlist.Count == 3));
                // A one-second pause after the count reaches 3, so any late extra add would appear
                // as a duplicate in the comparison below.
                Wait.Until(() => false, 1000);
                Assert.Equal(new[] { "Due", "Tre", "Uno" }, songlist.ConvertAll(s => s.Title).OrderBy(t => t));
                songlist.Clear();
            }
        }

        [Fact]
        public void AlbumSectionListsItsTracksAndCreatesAlbums()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song song = library.Store("Uno", "Rossi");
                library.Store("Due", "Rossi");
                // Album names elsewhere take the form "Title (Artist)", as in AddToAlbum and the
                // combo entries.
                Database.AddAlbum("Disco", "Rossi", "2000");
                Database.AddToAlbum("Disco (Rossi)", song);
                // Reload makes the album added straight into the database appear in the section's
                // combo.
                Core.Extractors.AlbumExtractor.Reload();
                Control<ToolStripButton>("buttonAlbum").PerformClick();
                Choose("Disco (Rossi)");
                Loaded("Uno");
                // Next stops at the last album; a dialog it opened is closed at once.
                System.Windows.Forms.Timer guard = Dialogs.Answer<FormAlbumEdit>(dialog => dialog.Close());
                Control<Forms.ViewBinders.IExtractorBinder>("extractorBinder").Next();
                guard.Stop();
                Assert.Equal("Disco (Rossi)", Control<ComboBox>("imageComboCollection").SelectedItem.ToString());

                // Fills in title, year and artist, then confirms. The album created this way is
                // listed as "Secondo (Rossi)", and GetAlbumId returns a non-negative id for it.
                Dialogs.Answer<FormAlbumEdit>(dialog =>
                {
                    Started.Field<TextBox>(dialog, "textTitle").Text = "Secondo";
                    Started.Field<TextBox>(dialog, "textYear").Text = "2001";
                    Started.Field<ComboBox>(dialog, "comboArtist").SelectedItem = "Rossi";
                    Started.Field<Button>(dialog, "buttonOk").PerformClick();
                });
                Choose("Nuovo album...");
                Choose("Secondo (Rossi)");
                Assert.True(Database.GetAlbumId("Secondo (Rossi)") >= 0);
            }
        }

        [Fact]
        public void LeavingTheAlbumSectionShowsTheArtistPhotosAgain()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song song = library.Store("Uno", "Rossi");
                Song other = library.Store("Due", "Bianchi");
                Database.AddAlbum("Disco", "Rossi", "2000");
                Database.AddToAlbum("Disco (Rossi)", song);
                Directory.CreateDirectory(library.Root + "Resources" + Path.DirectorySeparatorChar + "Album");
                // A cover for the album, so the album section has an album picture to show.
                new System.Drawing.Bitmap(40, 40).Save(library.Root + "Resources" + Path.DirectorySeparatorChar + "Album" + Path.DirectorySeparatorChar + "Rossi - Disco.jpg");
                Control<ToolStripButton>("buttonAlbum").PerformClick();
                Choose("Disco (Rossi)");
                Loaded("Uno");
                Control<ToolStripButton>("buttonPlaylist").PerformClick();
                SongList songlist = Program.Instance.Songlist;
                songlist.Add(other);
                songlist.SkipAt(0);
                // The viewer's private imageProvider must be an artist provider for the artist of
                // the song now playing. The album provider from the earlier section must no longer
                // be in use.
                object photos = Started.Field<object>(Control<object>("photoViewer"), "imageProvider");
                Assert.Equal("Bianchi", Assert.IsType<Graphic.ArtistImageProvider>(photos).Artist);
                songlist.Clear();
            }
        }

        [Fact]
        public void SongMenuRatesAddsCopiesAndDeletes()
        {
            using (TempLibrary library = new TempLibrary())
            {
                library.Store("Uno", "Rossi");
                library.Store("Due", "Bianchi");
                Database.AddPlaylist("Mia");
                Database.AddAlbum("Disco", "Rossi", "2000");
                // The editors reload the cached names after a change.
                Core.Extractors.PlaylistExtractor.Reload();
                Core.Extractors.AlbumExtractor.Reload();
                Control<ToolStripButton>("buttonPlaylist").PerformClick();
                Choose("Tutte");
                SongList songlist = Loaded("Due", "Uno");

                Select(1);
                // Row 1 is Uno in the list Due, Uno; rating 5 is stored in its Preference column.
                Control<ToolStripMenuItem>("menuViewPreference5").PerformClick();
                Assert.Equal(5, Database.GetInteger("SELECT Preference FROM Songs WHERE Title = 'Uno'"));

                // Calls the menu's DropDownOpening handler through reflection, so the playlist and
                // album combos are filled. Selecting an item in each then adds the selected song
                // to that collection.
                typeof(FormPlayer).GetMethod("menuViewAdd_DropDownOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Started.Form, new object[] { null, EventArgs.Empty });
                ToolStripComboBox playlists = Control<ToolStripComboBox>("menuViewComboPlaylist");
                playlists.SelectedItem = "Mia";
                ToolStripComboBox albums = Control<ToolStripComboBox>("menuViewComboAlbum");
                albums.SelectedItem = "Disco (Rossi)";
                Assert.Equal(songlist[1].DbId, Database.GetInteger("SELECT CodSong FROM PlayNumber"));
                Assert.Equal(songlist[1].DbId, Database.GetInteger("SELECT CodSong FROM TrackNumber"));

                // Copies go to DefaultSaveFolder. The wait needs both files there and the status
                // strip hidden again.
                Properties.Settings.Default.DefaultSaveFolder = library.Root + "copia" + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(Properties.Settings.Default.DefaultSaveFolder);
                Select(0, 1);
                Control<ToolStripMenuItem>("menuViewCopyDefault").PerformClick();
                bool copied = Wait.Until(() => Directory.GetFiles(Properties.Settings.Default.DefaultSaveFolder).Length == 2 && !Control<StatusStrip>("statusPanel").Visible);
                Assert.True(copied, Directory.GetFiles(Properties.Settings.Default.DefaultSaveFolder).Length + " " + Control<StatusStrip>("statusPanel").Visible);
                // Only FLAC becomes MP3: a WAV keeps its kind.
                Assert.Equal(new[] { "Bianchi - Due.wav", "Rossi - Uno.wav" }, Directory.GetFiles(Properties.Settings.Default.DefaultSaveFolder).Select(Path.GetFileName).OrderBy(n => n));

                Select(0);
                Song removed = songlist[0];
                // Deletes row 0, Due, from disk and from the database, leaving Uno listed and one
                // song counted.
                Control<ToolStripMenuItem>("menuViewDeleteFile").PerformClick();
                Loaded("Uno");
                Assert.False(File.Exists(removed.Filename));
                Assert.Equal(1, Database.GetSongCount());

                Select(0);
                Control<ToolStripMenuItem>("menuViewAttributes").PerformClick();
                // Single fails unless exactly one info dialog is open. No handler closes it, so it
                // is disposed here.
                FormSongInfo info = Application.OpenForms.OfType<FormSongInfo>().Single();
                Assert.Equal("Uno", Started.Field<TextBox>(info, "textTitle").Text);
                info.Dispose();
            }
        }

        [Fact]
        public void DroppedFolderIsListedAndAnUnreadableFirstSongTurnsRed()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Directory.CreateDirectory(library.Root + "cartella");
                // A WAV copied under an .mp3 name and a .flac file holding text. Both are listed,
                // the unreadable one too, with titles taken from "Artist - Title" in the file
                // names.
                File.Copy(library.Wav("a.wav", 1), library.Root + "cartella" + Path.DirectorySeparatorChar + "Rossi - Uno.mp3");
                File.WriteAllText(library.Root + "cartella" + Path.DirectorySeparatorChar + "Rossi - Rotta.flac", "non audio");
                SongList songlist = Program.Instance.Songlist;
                songlist.Clear();
                ListView list = Control<ListView>("listViewSongs");
                DataObject files = new DataObject(DataFormats.FileDrop, new[] { library.Root + "cartella" });
                // Calls OnDragDrop through reflection with a FileDrop of the folder, as if the
                // folder had been dragged onto the song view.
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new DragEventArgs(files, 0, 0, 0, DragDropEffects.All, DragDropEffects.Move) });
                // The wait also needs every title to be non-empty, not just two songs listed.
                Assert.True(Wait.Until(() => songlist.Count == 2 && songlist.TrueForAll(s => s.Title != "")));
                Assert.Equal(new[] { "Rotta", "Uno" }, songlist.ConvertAll(s => s.Title).OrderBy(t => t));

                songlist.Clear();
                // Only the broken file is enqueued, so it is the first song, and its row must take
                // the error foreground colour.
                Program.Instance.Enqueue(new[] { library.Root + "cartella" + Path.DirectorySeparatorChar + "Rossi - Rotta.flac" }, true);
                // This wait's result is ignored; the assertion after it gives the failure.
                Wait.Until(() => list.Items.Count == 1 && list.Items[0].ForeColor == Properties.Settings.Default.UIListErrorForeground);
                Assert.Equal(Properties.Settings.Default.UIListErrorForeground, list.Items[0].ForeColor);

                // Chosen to play, a song whose file is gone turns red too.
                songlist.Clear();
                // A song whose file does not exist, chosen to play with SkipAt(0).
                songlist.Add(new Song(library.Root + "sparita.mp3"));
                songlist.SkipAt(0);
                Assert.True(Wait.Until(() => list.Items.Count == 1 && list.Items[0].ForeColor == Properties.Settings.Default.UIListErrorForeground));
                songlist.Clear();
            }
        }

        [Fact]
        public void AWorkerTakesALongQueueOfTagLoadsInTurn()
        {
            // The first action blocks on the gate, so all 300000 counting actions are queued
            // before any of them runs. Setting the gate releases them, and done must reach exactly
            // 300000 within 20 seconds.
            Threading.AsynchronousQueuedWorker worker = new Threading.AsynchronousQueuedWorker(1);
            System.Threading.ManualResetEvent gate = new System.Threading.ManualResetEvent(false);
            int done = 0;
            worker.Enqueue(new Threading.AsynchronousQueuedAction(o => gate.WaitOne(), null));
            for (int i = 0; i < 300000; i++)
                worker.Enqueue(new Threading.AsynchronousQueuedAction(o => done++, null));
            gate.Set();
            Assert.True(Wait.Until(() => done == 300000, 20000), done.ToString());
        }
    }
}
