/*
 * Drives the application menu's tools against a TempLibrary: the check that writes database tags
 * back into the files, the report of artists without photos, syncing a folder into the archive,
 * the statistics window and the playlist editor. Batch tools appear in the window's private
 * batches list as AsynchronousProgressAction entries. FinishBatch waits for a batch's closing
 * message box, checks the taskbar progress and the status strip, takes the report and answers the
 * box. The last two tests check for one player and one equalizer per output device, the jump list
 * tasks, and two messages sent straight to WndProc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Taskbar;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Forms;
using Zalvozo.MusicPlayer.Players;
using Zalvozo.MusicPlayer.Players.Filters;
using Zalvozo.MusicPlayer.Threading;

namespace Zalvozo.MusicPlayer.Tests
{
    /// <summary>
    /// The application menu's tools and the window's taskbar and system menu.
    /// </summary>
    public class ToolsTests
    {
        /// <summary>
        /// Reads a private field of the shared main window by name.
        /// </summary>
        private static T Control<T>(string name)
        {
            return Started.Field<T>(Started.Form, name);
        }

        /// <summary>
        /// Waits for a batch's closing report, with its progress on the taskbar, then answers it.
        /// </summary>
        private static string FinishBatch()
        {
            // The same list object is watched until it empties.
            List<AsynchronousProgressAction> batches = Control<List<AsynchronousProgressAction>>("batches");
            Assert.True(Wait.Until(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")));
            // While the report box is up, the batch is still listed, so the taskbar shows Normal
            // progress and the status strip is visible.
            Assert.Equal(TaskbarProgressBarState.Normal, TaskbarManager.Instance.ProgressState);
            Assert.True(Control<StatusStrip>("statusPanel").Visible);
            // The report is taken before answering, while the batch is still at index 0.
            string report = batches[0].Report;
            Dialogs.AnswerMessageBox(DialogResult.OK);
            // Answering the box ends the batch: the list empties, the status strip hides, and the
            // taskbar goes back to NoProgress.
            Assert.True(Wait.Until(() => batches.Count == 0 && !Control<StatusStrip>("statusPanel").Visible));
            Assert.Equal(TaskbarProgressBarState.NoProgress, TaskbarManager.Instance.ProgressState);
            return report;
        }

        [Fact]
        public void Id3CheckWritesTheDatabaseTagsBackWithProgressOnTheTaskbar()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song song = library.Store("Uno", "Rossi");
                // Made writable to plant a wrong title. After the check, the title must be Uno
                // again and the file read-only again.
                File.SetAttributes(song.Filename, FileAttributes.Normal);
                using (TagLib.File file = TagLib.File.Create(song.Filename))
                {
                    file.Tag.Title = "Sbagliato";
                    file.Save();
                }
                // No comment in the file, nothing to mend.
                Song plain = library.Store("Due", "Rossi");
                using (TagLib.File file = TagLib.File.Create(plain.Filename))
                {
                    file.Tag.Genres = new[] { "Rock" };
                    file.Save();
                }
                // Two tracks of one album. The last assertion expects the check to write their
                // track numbers, 1 and 2.
                Song[] tracks = { library.Store("Tre", "Bianchi"), library.Store("Quattro", "Bianchi") };
                Database.AddAlbum("Disco", "Bianchi", "2000");
                foreach (Song track in tracks)
                    Database.AddToAlbum("Disco (Bianchi)", track);
                Song gone = library.Store("Cinque", "Verdi", "");
                // The file is deleted after storing, so the row points at nothing and the report
                // must say the file cannot be reached.
                File.SetAttributes(gone.Filename, FileAttributes.Normal);
                File.Delete(gone.Filename);
                // A file that cannot be written is reported, and the songs after it are checked
                // all the same.
                Song locked = library.Store("Sette", "Neri");
                File.SetAttributes(locked.Filename, FileAttributes.Normal);
                using (TagLib.File file = TagLib.File.Create(locked.Filename))
                {
                    file.Tag.Title = "Sbagliato";
                    file.Save();
                }
                // chattr +i makes the file immutable, so saving it fails even without the
                // read-only flag.
                System.Diagnostics.Process.Start("chattr", "+i \"" + locked.Filename + "\"").WaitForExit();

                Started.Form.ToString();
                // Music stops for the check.
                SongList songlist = Program.Instance.Songlist;
                songlist.Clear();
                // A song plays first so the test can show that the check stops it.
                songlist.Add(new Song(library.Wav("Rossi - Sei.wav", 5)));
                songlist.SkipAt(0);
                Assert.True(Wait.Until(() => Program.Instance.Players[0].IsPlaying));
                // Yes is queued for the message box the check opens before it runs.
                Dialogs.AnswerMessageBox(DialogResult.Yes);
                Control<ToolStripMenuItem>("menuAppDBFileCheck").PerformClick();
                Assert.False(Program.Instance.Players[0].IsPlaying);
                songlist.Clear();
                string report = FinishBatch();
                // The immutable flag is removed before any assertion, so a failure does not leave
                // a file the library cannot delete.
                System.Diagnostics.Process.Start("chattr", "-i \"" + locked.Filename + "\"").WaitForExit();
                Assert.Contains("Aggiornato file " + Path.GetFileName(song.Filename), report);
                // The file that only had a genre added must not be named in the report at all.
                Assert.DoesNotContain(Path.GetFileName(plain.Filename), report);
                Assert.Contains("Impossibile accedere al file " + Path.GetFileName(gone.Filename), report);
                Assert.Contains("Impossibile aggiornare il file " + Path.GetFileName(locked.Filename), report);
                using (TagLib.File file = TagLib.File.Create(song.Filename))
                    Assert.Equal("Uno", file.Tag.Title);
                Assert.True((File.GetAttributes(song.Filename) & FileAttributes.ReadOnly) != 0);
                Assert.Equal(new uint[] { 1, 2 }, tracks.Select(track => { using (TagLib.File file = TagLib.File.Create(track.Filename)) return file.Tag.Track; }));
            }
        }

        [Fact]
        public void ArtistsWithoutPhotosAreReported()
        {
            using (TempLibrary library = new TempLibrary())
            {
                // Only Rossi gets a Photos folder with an image in it, a 2 by 2 PNG. Bianchi has
                // none.
                library.Store("Uno", "Rossi");
                library.Store("Due", "Bianchi");
                string photos = library.Root + "Music" + Path.DirectorySeparatorChar + "Rossi" + Path.DirectorySeparatorChar + "Photos";
                Directory.CreateDirectory(photos);
                new System.Drawing.Bitmap(2, 2).Save(photos + Path.DirectorySeparatorChar + "a.png");
                Started.Form.ToString();
                Control<ToolStripMenuItem>("menuAppDBNoPhoto").PerformClick();
                string report = FinishBatch();
                Assert.Contains("Bianchi", report);
                Assert.DoesNotContain("Rossi", report);
                Assert.DoesNotContain("Various", report);
            }
        }

        [Fact]
        public void SyncStoresTheFolderSongsAndReportsTheOnesRefused()
        {
            using (TempLibrary library = new TempLibrary())
            {
                string folder = library.Root + "nuove" + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(folder);
                // The third artist holds ../../, so storing the file under Music/<artist> would
                // climb out of the music folder. That file must be refused and left where it is.
                string[][] songs = { new[] { "Uno", "Rossi" }, new[] { "Due", "Bianchi" }, new[] { "Tre", ".." + Path.DirectorySeparatorChar + ".." + Path.DirectorySeparatorChar + "Fuori" } };
                for (int i = 0; i < songs.Length; i++)
                    System.Diagnostics.Process.Start("lame", "--quiet --tt " + songs[i][0] + " --ta " + songs[i][1] + " \"" + library.Wav(i + ".wav", 1) + "\" \"" + folder + i + ".mp3\"").WaitForExit();
                Started.Form.ToString();
                // EnqueueBatch is private, so it is invoked by reflection with a sync action for
                // the folder.
                typeof(FormPlayer).GetMethod("EnqueueBatch", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Started.Form, new object[] { new AsynchronousSyncAction(folder) });
                Assert.Contains("Impossibile archiviare il file 2.mp3", FinishBatch());
                foreach (string[] song in songs.Take(2))
                {
                    // Stored songs go to Music/<artist>/<artist> - <title>.mp3, for example
                    // Music/Rossi/Rossi - Uno.mp3, and are made read-only. The row keeps the same
                    // path relative to the library root.
                    string stored = library.Root + "Music" + Path.DirectorySeparatorChar + song[1] + Path.DirectorySeparatorChar + song[1] + " - " + song[0] + ".mp3";
                    Assert.True((File.GetAttributes(stored) & FileAttributes.ReadOnly) != 0);
                    Assert.Equal("Music" + Path.DirectorySeparatorChar + song[1] + Path.DirectorySeparatorChar + song[1] + " - " + song[0] + ".mp3",
                        Database.GetString("SELECT Songs.Filename FROM Songs INNER JOIN Artists ON Artists.CodArtist = Songs.CodArtist WHERE Title = '" + song[0] + "' AND Name = '" + song[1] + "'"));
                }
                // Only the two accepted songs reach the database, and the refused file stays in
                // the synced folder.
                Assert.Equal(2, Database.GetSongCount());
                Assert.True(File.Exists(folder + "2.mp3"));
            }
        }

        [Fact]
        public void StatisticsAndPlaylistEditorWorkOnTheDatabase()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Started.Form.ToString();
                library.Store("Uno", "Rossi");
                library.Store("Due", "Bianchi");
                FormDbStat stat = new FormDbStat();
                stat.Show();
                // The size appears after the window opens, so the test waits for the GB unit. The
                // counts then read 2 songs, 3 artists and 0 albums.
                Assert.True(Wait.Until(() => Started.Field<Label>(stat, "labelDbSize").Text.EndsWith("GB")));
                Assert.Equal(new[] { "2", "3", "0" }, new[] { "labelDbSongs", "labelDbArtists", "labelDbAlbums" }.Select(n => Started.Field<Label>(stat, n).Text));
                stat.Close();
                // A music folder that is missing holds nothing.
                Properties.Settings.Default.MusicFolder = library.Root + "manca" + Path.DirectorySeparatorChar;
                stat = new FormDbStat();
                stat.Show();
                // A missing folder gives exactly "0 GB".
                Assert.True(Wait.Until(() => Started.Field<Label>(stat, "labelDbSize").Text == "0 GB"));
                stat.Close();
                Properties.Settings.Default.MusicFolder = library.Root;
                // An archive that cannot be opened is told, and the program goes on.
                Database.Destroy();
                // The database file name now points at the library root, which is a folder and not
                // a database file.
                Properties.Settings.Default.DatabaseFilename = library.Root;
                Dialogs.AnswerMessageBox(DialogResult.OK);
                stat = new FormDbStat();
                stat.Show();
                // The condition never holds, so this only waits out its time limit while the
                // failed open is reported and answered.
                Wait.Until(() => false, 1000);
                // The song count label stays empty when the archive could not be opened.
                Assert.Equal("", Started.Field<Label>(stat, "labelDbSongs").Text);
                stat.Close();
                // The working database path is restored before the playlist part.
                Properties.Settings.Default.DatabaseFilename = library.Root + "Music" + Path.DirectorySeparatorChar + "music.db";
                Database.Destroy();

                Core.Extractors.PlaylistExtractor.Reload();
                FormPlaylistEditor editor = new FormPlaylistEditor();
                editor.Show();
                DataGridView grid = Started.Field<DataGridView>(editor, "dataGridPlaylists");
                // Answer sets up what happens when FormPlaylistEdit opens: type the name, then
                // press OK. It must be in place before the button that opens the dialog is
                // pressed.
                Dialogs.Answer<FormPlaylistEdit>(dialog =>
                {
                    Started.Field<TextBox>(dialog, "textName").Text = "Mia";
                    Started.Field<Button>(dialog, "buttonOk").PerformClick();
                });
                Started.Field<Button>(editor, "buttonNew").PerformClick();
                // The grid is bound to a DataTable whose first column holds the playlist name.
                Assert.Equal("Mia", ((DataTable)grid.DataSource).Rows[0][0]);
                // The Playlist section and the song menu offer it at once.
                Assert.Contains("Mia", Core.Extractors.PlaylistExtractor.GetDatabasePlaylists());

                // Edit and delete act on the selected row, so row 0 is selected first.
                grid.Rows[0].Selected = true;
                Dialogs.Answer<FormPlaylistEdit>(dialog =>
                {
                    Started.Field<TextBox>(dialog, "textName").Text = "Nostra";
                    Started.Field<Button>(dialog, "buttonOk").PerformClick();
                });
                Started.Field<Button>(editor, "buttonEdit").PerformClick();
                Assert.Equal("Nostra", ((DataTable)grid.DataSource).Rows[0][0]);

                grid.Rows[0].Selected = true;
                // Deleting asks for confirmation, and Yes is queued to answer it.
                Dialogs.AnswerMessageBox(DialogResult.Yes);
                Started.Field<Button>(editor, "buttonDelete").PerformClick();
                Assert.Equal(0, Database.GetPlaylistCount());
                editor.Close();
            }
        }

        [Fact]
        public void EachOutputDeviceHasItsPlayerAndItsEqualizer()
        {
            Started.Form.ToString();
            // There is one FmodPlayer per entry of FmodPlayer.Devices, in the same order.
            Assert.Equal(FmodPlayer.Devices, Program.Instance.Players.Where(p => p is FmodPlayer).Select(p => p.Device));
            Control<ToolStripMenuItem>("menuAppEqualizer").PerformClick();
            FormEqualizer form = Application.OpenForms.OfType<FormEqualizer>().Single();
            // The window has one style combo and one state box per output. The test expects two
            // outputs.
            Assert.Equal(2, Started.Field<ComboBox[]>(form, "comboStyle").Length);
            // Ticking the second state box turns on only the equalizer of the second native
            // player. Each native player carries exactly one filter, and it is an Equalizer.
            Started.Field<CheckBox[]>(form, "checkState")[1].Checked = true;
            Equalizer equalizer = (Equalizer)Program.Instance.NativePlayers[1].Filters.Single();
            Assert.True(equalizer.Enabled);
            Assert.False(((Equalizer)Program.Instance.NativePlayers[0].Filters.Single()).Enabled);
            form.Close();
        }

        [Fact]
        public void JumpListAndWindowMenuCommandThePlayer()
        {
            FormPlayer form = Started.Form;
            JumpList jumpList = Started.Field<JumpList>(form, "jumpList");
            // The jump list tasks pass these arguments, in this order.
            Assert.Equal(new[] { "/play", "/next", "/previous" }, jumpList.UserTasks.Cast<JumpListLink>().Select(t => t.Arguments));

            SongList songlist = Program.Instance.Songlist;
            songlist.Clear();
            int skipped = 0;
            // SkipNext is the window's own event. Counting it shows the message below was turned
            // into a skip.
            form.SkipNext += s => skipped++;
            MethodInfo wndProc = typeof(FormPlayer).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // WndProc is protected, so it is called by reflection with a message whose Msg is 0
            // and whose WParam is 0x65. The count then shows the window took it as a skip to the
            // next song.
            object[] next = { Message.Create(form.Handle, 0, new IntPtr(0x65), IntPtr.Zero) };
            wndProc.Invoke(form, next);
            Assert.Equal(1, skipped);

            // A message with Msg 0x313 makes the window show contextMenuForm. The menu is closed
            // afterwards so it does not stay open for later tests.
            object[] menu = { Message.Create(form.Handle, 0x313, IntPtr.Zero, IntPtr.Zero) };
            wndProc.Invoke(form, menu);
            ContextMenuStrip windowMenu = Control<ContextMenuStrip>("contextMenuForm");
            Assert.True(windowMenu.Visible);
            windowMenu.Close();
        }
    }
}
