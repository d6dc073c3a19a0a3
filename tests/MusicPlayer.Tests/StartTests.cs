/*
 * Starts the whole program once, through Program.Start, and then drives its main window FormPlayer
 * and the shared song list and players of Program.Instance. Started keeps the window in a static
 * field, so every test in the run shares one program, and each test clears
 * Program.Instance.Songlist before filling it. The tests queue files as the command line does,
 * then poll the window and the players for playback, list layout, moving on when a song ends,
 * listen counting, the pause state, the time labels, repeats in loop and random modes, and the
 * list menu.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Forms;
using Zalvozo.MusicPlayer.Players;

namespace Zalvozo.MusicPlayer.Tests
{
    /// <summary>
    /// The program started once, as Main starts it, with its main window shown.
    /// </summary>
    public static class Started
    {
        /// <summary>
        /// Null until Form is first read. After that the same window serves every test.
        /// </summary>
        private static FormPlayer form;

        public static FormPlayer Form
        {
            get
            {
                if (form == null)
                {
                    // Both settings are made before Program.Start, the point where the program is
                    // brought up.
                    TempLibrary.LocalServices();
                    Properties.Settings.Default.MultipleDevice = true;
                    Program.Start();
                    // Start does not return the window, so it is read from Program's private
                    // static mainForm field.
                    form = (FormPlayer)typeof(Program).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    form.Show();
                    // DoEvents runs the messages queued by Show before any test touches the
                    // controls.
                    Application.DoEvents();
                }
                return form;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // Searches only owner's runtime type. A private field declared on a base class is not
            // found this way, and a wrong name throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }

    public class StartTests
    {
        [Fact]
        public void FilesGivenAtStartAreListedAndTheFirstPlays()
        {
            using (TempLibrary library = new TempLibrary())
            {
                // The first file runs 5 s, long enough to still be playing when the position
                // passes 300 ms.
                string[] files = { library.Wav("Artista - Brano.wav", 5), library.Wav("Artista - Secondo.wav", 1), library.Wav("Artista - Terzo.wav", 1) };
                FormPlayer form = Started.Form;
                SongList songlist = Program.Instance.Songlist;
                // The shared list may still hold songs from an earlier test.
                songlist.Clear();

                // As Main queues the command line.
                Program.Instance.Enqueue(files, true);

                // Enqueue finishes its work in the background, so each check polls with
                // Wait.Until.
                Assert.True(Wait.Until(() => songlist.Current != null));
                Assert.Equal("Brano", songlist.Current.Title);
                ListView list = Started.Field<ListView>(form, "listViewSongs");
                // Each row reads "Artist ~ Title". Here both parts come from the "Artista - Brano"
                // style file names.
                Assert.True(Wait.Until(() => list.Items.Count == 3 && list.Items[2].Text == "Artista ~ Terzo"));
                Assert.Equal("Artista ~ Brano", list.Items[0].Text);
                IPlayer player = Program.Instance.Players[0];
                // Position is in milliseconds. Once it passes 300, the song is really moving and
                // the position label leaves 00:00.
                Assert.True(Wait.Until(() => player.Position > 300));
                Assert.True(player.IsPlaying);
                Assert.True(Wait.Until(() => Started.Field<Label>(form, "labelPlayerPosition").Text != "00:00"));
                // The spectrum viewer reads the engine's spectrum while playing: silence here.
                object spectrum = Started.Field<object>(form, "spectrumViewer");
                // A null array means nothing has been read yet, so both the array and the running
                // timer are awaited.
                Assert.True(Wait.Until(() => Started.Field<float[]>(spectrum, "sxSpectrum") != null && Started.Field<System.Timers.Timer>(spectrum, "timer").Enabled));
                Assert.All(Started.Field<float[]>(spectrum, "sxSpectrum"), value => Assert.Equal(0f, value));
            }
        }

        [Fact]
        public void FilesGivenAtStartStandOneToARowAsWideAsTheTiles()
        {
            using (TempLibrary library = new TempLibrary())
            {
                string[] files = { library.Wav("1.wav", 1, "Luna", "Gialli"), library.Wav("2.wav", 1, "Sole", "Verdi") };
                FormPlayer form = Started.Form;
                SongList songlist = Program.Instance.Songlist;
                songlist.Clear();

                Program.Instance.Enqueue(files, true);

                ListView list = Started.Field<ListView>(form, "listViewSongs");
                Assert.True(Wait.Until(() => list.Items.Count == 2 && list.Items[1].Text == "Verdi ~ Sole"));
                // Under Mono an item's bounds are those of its text: the text stands whole in its
                // tile, and the next tile starts on the next row.
                System.Drawing.Rectangle first = list.Items[0].Bounds, second = list.Items[1].Bounds;
                // Same left edge, with the second tile at least one tile height lower: one item to
                // a row.
                Assert.Equal(first.Left, second.Left);
                Assert.True(second.Top >= first.Top + list.TileSize.Height);
                // MeasureString gives the width the text needs in the list's font. The item's text
                // is the assertion message, naming the item that fails.
                using (System.Drawing.Graphics graphics = list.CreateGraphics())
                    foreach (ListViewItem item in list.Items)
                        Assert.True(item.Bounds.Width >= graphics.MeasureString(item.Text, list.Font).Width, item.Text);
                // Cleared so the next test starts with an empty list.
                songlist.Clear();
            }
        }

        [Fact]
        public void NextSongStartsWhenOneEndsAndADatabaseSongCountsTheListen()
        {
            using (TempLibrary library = new TempLibrary())
            {
                // ToString only forces Started.Form to start the program. Its result is unused.
                Started.Form.ToString();
                // PlayerFadeTime is a shared setting, and this value stays for the tests that
                // follow.
                Properties.Settings.Default.PlayerFadeTime = 800;
                Song first = library.Store("Uno", "Rossi");
                Song second = library.Store("Due", "Rossi");
                SongList songlist = Program.Instance.Songlist;
                songlist.Clear();
                songlist.Add(first);
                songlist.Add(second);
                songlist.SkipAt(0);
                // Only SkipAt(0) is called. When the first song ends, the list moves on to the
                // second by itself.
                Assert.True(Wait.Until(() => songlist.Current == second));
                // The listen is counted both on the Song object and in the Songs row keyed by
                // DbId.
                Assert.True(Wait.Until(() => first.ListenCount == 1));
                Assert.Equal(1, Database.GetInteger("SELECT ListenCount FROM Songs WHERE CodSong = " + first.DbId));
                songlist.Clear();
            }
        }

        [Fact]
        public void PlayButtonAndWindowMenuFollowThePausedState()
        {
            using (TempLibrary library = new TempLibrary())
            {
                FormPlayer form = Started.Form;
                SongList songlist = Program.Instance.Songlist;
                songlist.Clear();
                songlist.Add(new Song(library.Wav("Rossi - Uno.wav", 5)));
                songlist.SkipAt(0);
                ToolStripMenuItem menuPause = Started.Field<ToolStripMenuItem>(form, "menuPause");
                // The menu text names the action that comes next: "Pause" while playing.
                Assert.True(Wait.Until(() => menuPause.Text == "Pause"));
                // buttonPlay toggles. Pressed while playing, it pauses, and the menu reads "Play"
                // at once, with no wait needed.
                Started.Field<Button>(form, "buttonPlay").PerformClick();
                Assert.True(Program.Instance.Players[0].IsPaused);
                Assert.Equal("Play", menuPause.Text);
                // The menu item toggles back in the same way.
                menuPause.PerformClick();
                Assert.False(Program.Instance.Players[0].IsPaused);
                Assert.Equal("Pause", menuPause.Text);
                songlist.Clear();
            }
        }

        [Fact]
        public void PositionDurationAndListTimesCountWholeMinutesAndHours()
        {
            using (TempLibrary library = new TempLibrary())
            {
                FormPlayer form = Started.Form;
                SongList songlist = Program.Instance.Songlist;
                songlist.Clear();
                songlist.Add(new Song(library.Wav("Rossi - Lungo.wav", 90)));
                // A list of 1 h 40 min, its song loaded as the binder loads it.
                Song longer = new Song("Bianchi - Lunghissimo.wav");
                // 6,000,000 ms is 6000 s, which is 100 minutes and shows as 01:40:00 in the list
                // duration label.
                longer.Duration = 6000000;
                songlist.Add(longer);
                longer.NotifyLoaded();
                songlist.SkipAt(0);
                Assert.True(Wait.Until(() => Program.Instance.Players[0].IsPlaying));
                // The position is set to 30,500 ms. The label drops the half second and shows
                // 00:30, while the 90 s file shows 01:30 as its duration.
                Program.Instance.Players[0].Position = 30500;
                Label position = Started.Field<Label>(form, "labelPlayerPosition");
                Assert.True(Wait.Until(() => position.Text == "00:30"), position.Text);
                Assert.Equal("01:30", Started.Field<Label>(form, "labelPlayerDuration").Text);
                Assert.Equal("01:40:00", Started.Field<Label>(form, "labelSonglistDuration").Text);
                songlist.Clear();
            }
        }

        [Fact]
        public void AOneSongListStartsItsSongAgainInLoopAndRandomPlay()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Started.Form.ToString();
                Properties.Settings.Default.PlayerFadeTime = 800;
                SongList songlist = Program.Instance.Songlist;
                Song song = new Song(library.Wav("Rossi - Uno.wav", 1));
                int starts = 0;
                // Counts only starts at index 0, which is the single song, in both modes.
                ListCurrentChangedEvent started = (s, e) => { if (e.Index == 0) starts++; };
                songlist.CurrentChanged += started;
                foreach (PlayMode mode in new[] { PlayMode.SequentialLoop, PlayMode.Random })
                {
                    songlist.Clear();
                    songlist.Add(song);
                    songlist.PlayMode = mode;
                    starts = 0;
                    songlist.SkipAt(0);
                    // Three starts mean the song restarted by itself at least twice. The mode name
                    // says which mode failed.
                    Assert.True(Wait.Until(() => starts >= 3), mode.ToString());
                }
                // The handler, the mode and the list are restored because Program.Instance is
                // shared with later tests.
                songlist.CurrentChanged -= started;
                songlist.PlayMode = PlayMode.Sequential;
                songlist.Clear();
            }
        }

        [Fact]
        public void ListMenuSetsPlayModeSwitchesViewsSelectsAndClears()
        {
            using (TempLibrary library = new TempLibrary())
            {
                FormPlayer form = Started.Form;
                SongList songlist = Program.Instance.Songlist;
                songlist.Clear();
                foreach (string name in new[] { "Rossi - Uno", "Bianchi - Due", "Rossi - Tre" })
                {
                    Song song = new Song(library.Wav(name + ".wav", 1));
                    // Artist and title are set by hand from the name, so the by-artist tree has
                    // Bianchi and Rossi to group.
                    song.Artist = name.Split('-')[0].Trim();
                    song.Title = name.Split('-')[1].Trim();
                    songlist.Add(song);
                }
                ListView list = Started.Field<ListView>(form, "listViewSongs");
                TreeView tree = Started.Field<TreeView>(form, "treeViewSongs");

                // This item sets SequentialLoop and unchecks the sequential item. buttonNext from
                // the last index then wraps to 0.
                Started.Field<ToolStripMenuItem>(form, "continuaToolStripMenuItem").PerformClick();
                Assert.Equal(PlayMode.SequentialLoop, songlist.PlayMode);
                Assert.False(Started.Field<ToolStripMenuItem>(form, "sequenzialeToolStripMenuItem").Checked);
                songlist.SkipAt(2);
                Started.Field<Button>(form, "buttonNext").PerformClick();
                Assert.Equal(0, songlist.CurrentIndex);
                // Back to sequential so later tests do not inherit loop mode.
                Started.Field<ToolStripMenuItem>(form, "sequenzialeToolStripMenuItem").PerformClick();

                // The by-artist view hides the list and shows the tree with the same context menu.
                // The artists sit under one root node, Bianchi first even though a Rossi song was
                // added first.
                Started.Field<ToolStripMenuItem>(form, "perArtistaToolStripMenuItem").PerformClick();
                Assert.True(tree.Visible);
                Assert.False(list.Visible);
                Assert.Same(list.ContextMenuStrip, tree.ContextMenuStrip);
                Assert.Equal(new[] { "Bianchi", "Rossi" }, new[] { tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text });

                Started.Field<ToolStripMenuItem>(form, "listaToolStripMenuItem").PerformClick();
                Assert.True(list.Visible);
                Assert.Equal(3, list.Items.Count);
                Started.Field<ToolStripMenuItem>(form, "selezionaTutteToolStripMenuItem").PerformClick();
                Assert.Equal(3, list.SelectedIndices.Count);

                // Clearing empties the shared list, the view and the count label, which then reads
                // "0 Songs".
                Started.Field<ToolStripMenuItem>(form, "pulisciToolStripMenuItem").PerformClick();
                Assert.Empty(songlist);
                Assert.Equal(0, list.Items.Count);
                Assert.Equal("0 Songs", Started.Field<Label>(form, "labelSonglistCount").Text);
            }
        }
    }
}
