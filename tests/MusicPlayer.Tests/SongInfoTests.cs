/*
 * Drives FormSongInfo through its private controls, which it reads by reflection through
 * Started.Field, and checks what closing the window leaves on disk and in the database. The first
 * test edits a plain file's tags and shares the album with a checked second file, then checks the
 * renaming Song.Update does. The second edits an archived song and checks its row, its entry in a
 * SongList and its rating. The third checks the read-only data of the database tab and the
 * auto-tag lookup against a local MusicBrainz test server, including a search that finds nothing.
 * Each test works inside a TempLibrary that is disposed at its end.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Forms;

namespace Zalvozo.MusicPlayer.Tests
{
    public class SongInfoTests
    {
        /// <summary>
        /// Reads a private field of the dialog by name. A wrong name makes GetField return null, so
        /// the test throws instead of reading a default value.
        /// </summary>
        private static T Field<T>(FormSongInfo form, string name)
        {
            return Started.Field<T>(form, name);
        }

        [Fact]
        public void EditedTagsAreSavedOnCloseWithTheFileRenamedAndCheckedFilesShareThem()
        {
            using (TempLibrary library = new TempLibrary())
            {
                // The two files get a folder of their own, so the list of other songs asserted
                // below can hold b.wav alone. Wav's second argument is the length in seconds,
                // followed by the title and artist to tag.
                Directory.CreateDirectory(library.Root + "album");
                string folder = library.Root + "album" + Path.DirectorySeparatorChar;
                File.Move(library.Wav("a.wav", 1, "Vecchio", "Rossi"), folder + "a.wav");
                File.Move(library.Wav("b.wav", 1, "Secondo", "Rossi"), folder + "b.wav");
                // Load reads the tags, so the dialog opens on title Vecchio and artist Rossi.
                Song song = new Song(folder + "a.wav");
                song.Load();

                FormSongInfo info = new FormSongInfo(song);
                info.Show();
                Field<TextBox>(info, "textTitle").Text = "Nuovo titolo";
                Field<TextBox>(info, "textAlbum").Text = "Disco";
                // Opening the multiple-edit pane fills listMulti with the other songs, each shown
                // as Song.ToString gives it, "Artist - Title".
                Field<ToolStripButton>(info, "buttonMulti").PerformClick();
                CheckedListBox others = Field<CheckedListBox>(info, "listMulti");
                Assert.Equal(new[] { "Rossi - Secondo" }, others.Items.Cast<Song>().Select(s => s.ToString()));
                // Checking b.wav together with checkMultipleAlbum shares the album only. The new
                // title stays with a.wav, as the second TagLib read shows.
                others.SetItemChecked(0, true);
                Field<CheckBox>(info, "checkMultipleAlbum").Checked = true;
                // No save button is pressed: closing the window is what writes the tags and
                // renames the file.
                info.Close();

                // The file is renamed to "Artist - Title" with its extension kept, so a.wav gives
                // way to "Rossi - Nuovo titolo.wav".
                Assert.False(File.Exists(folder + "a.wav"));
                using (TagLib.File renamed = TagLib.File.Create(folder + "Rossi - Nuovo titolo.wav"))
                    Assert.Equal(new[] { "Nuovo titolo", "Disco" }, new[] { renamed.Tag.Title, renamed.Tag.Album });
                // b.wav was renamed from its own tags in the same way, keeping its title and
                // taking the shared album.
                using (TagLib.File other = TagLib.File.Create(folder + "Rossi - Secondo.wav"))
                    Assert.Equal(new[] { "Secondo", "Disco" }, new[] { other.Tag.Title, other.Tag.Album });

                // A "/" in the title stays out of the file name; a name another file has keeps the
                // song's own, and the tags are saved all the same.
                song.Title = "Su/giù";
                // Update saves and renames in one step, and the slash is dropped from the name:
                // "Su/giù" becomes "Rossi - Sugiù.wav".
                song.Update();
                Assert.True(File.Exists(folder + "Rossi - Sugiù.wav"));
                song.Title = "Secondo";
                song.Update();
                using (TagLib.File kept = TagLib.File.Create(folder + "Rossi - Sugiù.wav"))
                    Assert.Equal("Secondo", kept.Tag.Title);
            }
        }

        [Fact]
        public void ArchiveSongEditedInItsDialogKeepsItsRowItsListEntryAndItsRating()
        {
            using (TempLibrary library = new TempLibrary())
            {
                // Store adds a song to the test library's database. Its row, rather than a loose
                // file, is what this dialog must update.
                Song song = library.Store("Uno", "Rossi");
                SongList songlist = new SongList();
                songlist.Add(song);
                // The counter lets the test prove the list hears of the whole edit once, not once
                // for each changed field.
                int changed = 0;
                songlist.SongChanged += (s, e) => changed++;

                FormSongInfo info = new FormSongInfo(song);
                info.Show();
                Field<TextBox>(info, "textTitle").Text = "Nuovo";
                Field<ComboBox>(info, "comboArtist").Text = "Bianchi";
                Field<ToolStripButton>(info, "buttonDatabase").PerformClick();
                // pictureStar_Click is private, so it is found by reflection and called with
                // pictureStar5 as the sender. The sender picks the rating, 5 as read back below.
                typeof(FormSongInfo).GetMethod("pictureStar_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(info, new object[] { Field<PictureBox>(info, "pictureStar5"), System.EventArgs.Empty });
                info.Close();

                // The query lists its columns in the order GetSongs reads them, with NULL in the
                // slots it does not fill, so Title, Artist, Filename and Preference come straight
                // from the stored row.
                Song read = Database.GetSongs("SELECT s.CodSong, s.Title, a.Name, s.Filename, NULL, s.Comment, s.Videoclip, NULL, NULL, NULL, s.Preference, s.StoreDate, s.ListenCount FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist").Single();
                Assert.Equal(new[] { "Nuovo", "Bianchi" }, new[] { read.Title, read.Artist });
                // Stored as AddSong stores it: relative to the music folder, in the artist's folder.
                Assert.Equal("Music" + Path.DirectorySeparatorChar + "Rossi" + Path.DirectorySeparatorChar + "Bianchi - Nuovo.wav", Database.GetString("SELECT Filename FROM Songs"));
                // The file on disk moved together with the row: the renamed path exists.
                Assert.True(File.Exists(read.Filename));
                Assert.Equal(5, read.Preference);
                // The list entry follows the edit in place, with the new file name and title still
                // at index 0.
                Assert.Equal(read.Filename, songlist[0].Filename);
                Assert.Equal("Nuovo", songlist[0].Title);
                // Title, artist and rating changed, yet SongChanged fired exactly once.
                Assert.Equal(1, changed);
            }
        }

        [Fact]
        public void DatabaseSongShowsItsLibraryDataAndAFileSongItsAutoTag()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song song = library.Store("Uno", "Rossi");
                ((Core.DataBinders.MusicDatabaseBinder)song.GetBinder()).UpdateListenCount(song);
                Database.AddAlbum("Disco", "Rossi", "2000");
                // The album is addressed as "Title (Artist)", while listAlbums shows only the
                // title.
                Database.AddToAlbum("Disco (Rossi)", song);
                Database.AddPlaylist("Mia");
                Database.AddToPlaylist("Mia", song);
                song.Preference = 4;

                FormSongInfo info = new FormSongInfo(song);
                info.Show();
                Field<ToolStripButton>(info, "buttonDatabase").PerformClick();
                // The database tab shows the row id, the stored date and the listen count, each as
                // text.
                Assert.Equal(new[] { song.DbId.ToString(), song.Date, "1" }, new[] { Field<TextBox>(info, "textId").Text, Field<TextBox>(info, "textData").Text, Field<TextBox>(info, "textCount").Text });
                Assert.Equal(new object[] { "Disco" }, Field<ListBox>(info, "listAlbums").Items.Cast<object>());
                Assert.Equal(new object[] { "Mia" }, Field<ListBox>(info, "listPlaylists").Items.Cast<object>());
                // A database song has no auto-tag button. The file song in the second half does.
                Assert.False(Field<ToolStripButton>(info, "buttonAutoTag").Visible);
                info.Dispose();

                // A local HTTP server answers lookups from catalogue.xml, and the URL setting
                // below points the dialog at it, so no outside network is used.
                MusicBrainz.MusicBrainzServer server = new MusicBrainz.MusicBrainzServer("http://127.0.0.1:7881/ws/1/", "catalogue.xml");
                server.Start();
                try
                {
                    Properties.Settings.Default["MusicBrainzUrl"] = "http://127.0.0.1:7881/ws/1/";
                    Song file = new Song(library.Wav("teen.wav", 1, "Smells like teen spirit", "Nirvana"));
                    file.Load();
                    info = new FormSongInfo(file);
                    info.Show();
                    Field<ToolStripButton>(info, "buttonAutoTag").PerformClick();
                    // The lookup completes after the click returns, so the test polls until
                    // textAlbum is filled.
                    Assert.True(Wait.Until(() => Field<TextBox>(info, "textAlbum").Text == "Nevermind"));
                    // The same answer also fills the track number, the year and the genre. The
                    // genre is read as the combo's selected item, not its text.
                    Assert.Equal(new[] { "1", "1991", "Grunge" }, new[] { Field<TextBox>(info, "textTracknumber").Text, Field<TextBox>(info, "textYear").Text, (string)Field<ComboBox>(info, "comboGenre").SelectedItem });
                    info.Dispose();

                    // A search with no result is told from the window's thread, and the button
                    // comes back.
                    Control.CheckForIllegalCrossThreadCalls = true;
                    // CheckForIllegalCrossThreadCalls is static, so finally puts it back even when
                    // an assertion fails; otherwise it would stay on for every later test.
                    try
                    {
                        Song unknown = new Song(library.Wav("ignoto.wav", 1, "Brano che non esiste", "Nessuno"));
                        unknown.Load();
                        info = new FormSongInfo(unknown);
                        info.Show();
                        // The OK answer is queued before the click, so the not-found message box
                        // is closed as soon as it opens.
                        Dialogs.AnswerMessageBox(DialogResult.OK);
                        Field<ToolStripButton>(info, "buttonAutoTag").PerformClick();
                        // The search counts as finished when the button is enabled again and no
                        // message box window is left open.
                        Assert.True(Wait.Until(() => Field<ToolStripButton>(info, "buttonAutoTag").Enabled && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
                        info.Dispose();
                    }
                    finally
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                    }
                }
                finally
                {
                    // Stopped in finally so the port is freed even after a failure.
                    server.Stop();
                }
            }
        }
    }
}
