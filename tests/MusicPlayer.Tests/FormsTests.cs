/*
 * Drives the program's forms directly: the settings dialog and saved settings, the about box, the
 * album editor with its edit dialog, advanced search, random song ids and the equalizer. Controls
 * are reached by field name through Started.Field; modal dialogs and message boxes are answered by
 * Dialogs timers registered before the click that opens them, since that click waits for the
 * dialog to close.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Core.Extractors;
using Zalvozo.MusicPlayer.Forms;
using Zalvozo.MusicPlayer.Players;
using Zalvozo.MusicPlayer.Players.Filters;

namespace Zalvozo.MusicPlayer.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Fetches the form's button by field name and clicks it, running its Click handlers at
        /// once.
        /// </summary>
        private static void Click(Form form, string button)
        {
            Started.Field<Button>(form, button).PerformClick();
        }

        [Fact]
        public void SettingsDialogSavesWhatItShowsOnClose()
        {
            // Creating and disposing a library leaves MusicFolder and DatabaseFilename naming a
            // temporary folder before the form saves on close.
            new TempLibrary().Dispose();
            int before = Properties.Settings.Default.PlaylistRandomCount;
            FormConfig form = new FormConfig();
            form.Show();
            // The grid shows Properties.Settings.Default itself, so a change made here stands for
            // an edit in the grid.
            Assert.Same(Properties.Settings.Default, Started.Field<PropertyGrid>(form, "propertySettings").SelectedObject);
            Properties.Settings.Default.PlaylistRandomCount = before + 7;
            // Closing is what saves; the fresh instance below reads the saved value.
            form.Close();
            // A new instance reads what was saved, as the program does at its next start.
            Assert.Equal(before + 7, new Properties.Settings().PlaylistRandomCount);
            // Puts back only the value in memory; no Save follows in this test.
            Properties.Settings.Default.PlaylistRandomCount = before;
        }

        [Fact]
        public void SettingsKeepWhatIsSetAndTheirDefaultsThroughASave()
        {
            string saveFolder = Properties.Settings.Default.DefaultSaveFolder;
            string musicFolder = Path.GetTempPath() + "musica" + Path.DirectorySeparatorChar;
            Properties.Settings.Default.MusicFolder = musicFolder;
            Properties.Settings.Default.Save();
            // A new instance reads what was saved, as the program does at its next start.
            Properties.Settings settings = new Properties.Settings();
            Assert.Equal(musicFolder, settings.MusicFolder);
            // A save keeps DefaultSaveFolder as it was, and unset settings their defaults: 100 and
            // light gray.
            Assert.Equal(saveFolder, settings.DefaultSaveFolder);
            Assert.Equal(100, settings.PlaylistNewestCount);
            Assert.Equal(Color.LightGray, settings.UISpectrumLight);
        }

        [Fact]
        public void AboutShowsTheSoundEngineVersion()
        {
            FormAbout form = new FormAbout();
            form.Show();
            Assert.Contains("FMOD 4.28.08", Started.Field<Label>(form, "labelVersion").Text);
            // The form was opened with Show, so the OK button closing it also disposes it.
            Click(form, "buttonOk");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AlbumEditorCreatesEditsAndDeletesAlbums()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song song = library.Store("Uno", "Rossi");
                FormAlbumEditor editor = new FormAlbumEditor();
                editor.Show();
                DataGridView grid = Started.Field<DataGridView>(editor, "dataGridAlbums");

                // Registered before buttonNew is clicked: the edit dialog is modal, and the timer
                // fills and confirms it from the loop that dialog runs.
                Dialogs.Answer<FormAlbumEdit>(dialog =>
                {
                    Started.Field<TextBox>(dialog, "textTitle").Text = "Disco";
                    Started.Field<TextBox>(dialog, "textYear").Text = "1999";
                    Started.Field<ComboBox>(dialog, "comboArtist").SelectedItem = "Rossi";
                    Click(dialog, "buttonOk");
                });
                Click(editor, "buttonNew");
                // Columns are title, artist, year and a last count that is 0 now and 1 once the
                // song joins the album; the numbers come back as long.
                Assert.Equal(new object[] { "Disco", "Rossi", 1999L, 0L }, ((DataTable)grid.DataSource).Rows[0].ItemArray);
                Assert.Contains("Disco (Rossi)", AlbumExtractor.GetDatabaseAlbums());
                Database.AddToAlbum("Disco (Rossi)", song);

                grid.Rows[0].Selected = true;
                Dialogs.Answer<FormAlbumEdit>(dialog =>
                {
                    // The dialog opens holding the album's current values.
                    Assert.Equal("1999", Started.Field<TextBox>(dialog, "textYear").Text);
                    Started.Field<TextBox>(dialog, "textTitle").Text = "Disco nuovo";
                    Click(dialog, "buttonOk");
                });
                Click(editor, "buttonEdit");
                Assert.Equal(new object[] { "Disco nuovo", "Rossi", 1999L, 1L }, ((DataTable)grid.DataSource).Rows[0].ItemArray);

                grid.Rows[0].Selected = true;
                // Deletion asks through a message box, answered Yes in advance.
                Dialogs.AnswerMessageBox(DialogResult.Yes);
                Click(editor, "buttonDelete");
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0, Database.GetAlbumCount());
                Assert.Empty(AlbumExtractor.GetDatabaseAlbums());
                editor.Close();
            }
        }

        [Fact]
        public void AdvancedSearchListsTheSongsMatchingEveryField()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Started.Form.ToString();
                library.Store("Alba", "Rossi", "Rock");
                Song wanted = library.Store("Alba nuova", "Bianchi", "Jazz");
                library.Store("Sera", "Bianchi", "Jazz");
                Database.AddAlbum("Disco", "Bianchi", "2000");
                Database.AddToAlbum("Disco (Bianchi)", wanted);
                SongList songlist = Program.Instance.Songlist;

                FormSearch search = new FormSearch();
                search.Show();
                TextBox[] fields = Started.Field<TextBox[]>(search, "fields");
                // A search with every field empty leaves the form open.
                Click(search, "buttonSearch");
                Assert.False(search.IsDisposed);

                // Fields are title, artist, album and genre, and each must match: Alba by Rossi
                // fails on artist, Sera on title.
                fields[0].Text = "alba";
                fields[1].Text = "bian";
                fields[2].Text = "disco";
                fields[3].Text = "jazz";
                Click(search, "buttonSearch");
                Assert.Equal(new[] { "Alba nuova" }, songlist.ConvertAll(s => s.Title));
                Assert.Null(songlist.ListBinder);

                search = new FormSearch();
                search.Show();
                // The quote and OR must be matched as plain artist text; no artist contains it, so
                // the list ends up empty.
                Started.Field<TextBox[]>(search, "fields")[1].Text = "' OR 1=1 --";
                Click(search, "buttonSearch");
                Assert.Empty(songlist);
            }
        }

        [Fact]
        public void RandomIdsAreDistinctAndAtMostTheCountAsked()
        {
            using (TempLibrary library = new TempLibrary())
            {
                RandomIdExtractor random = RandomIdExtractor.Create();
                // Create hands back one shared instance.
                Assert.Same(random, RandomIdExtractor.Create());
                // An empty archive gives the empty SQL list "()".
                Assert.Equal("()", random.GetRandomIdsSqlList(5));
                for (int i = 0; i < 4; i++)
                    library.Store("Brano " + i, "Rossi");

                // Ids come as "(a,b,...)"; asking 2 of 4 must give two different ids.
                string[] two = random.GetRandomIdsSqlList(2).Trim('(', ')').Split(',');
                Assert.Equal(2, two.Distinct().Count());
                // Asking 10 of 4 must give each of the four ids exactly once.
                List<int> all = random.GetRandomIdsSqlList(10).Trim('(', ')').Split(',').Select(int.Parse).ToList();
                Assert.Equal(Database.GetSongIds().OrderBy(id => id), all.OrderBy(id => id));
            }
        }

        [Fact]
        public void EqualizerStylesRoundTripAndFlatIsZero()
        {
            // Every listed name must survive the trip to the enum and back; FLAT is ten zero
            // bands.
            foreach (string name in EqStyles.List())
                Assert.Equal(name, EqStyles.GetName(EqStyles.FromName(name)));
            Assert.Equal(new float[10], EqStyles.GetValues(EqStyle.FLAT));

            Equalizer equalizer = new Equalizer();
            // Changing one band turns the style into CUSTOM; choosing FLAT again zeroes that band.
            equalizer.SetEqValue(3, 0.5f);
            Assert.Equal(EqStyle.CUSTOM, equalizer.Style);
            equalizer.Style = EqStyle.FLAT;
            Assert.Equal(0f, equalizer.Values[3]);

            // With one FmodPlayer the form's first style combo must list the styles in EqStyles
            // order and select FLAT.
            FormEqualizer form = new FormEqualizer(new List<IFmodPlayer> { new FmodPlayer() });
            form.Show();
            ComboBox styles = Started.Field<ComboBox[]>(form, "comboStyle")[0];
            Assert.Equal(EqStyles.List(), styles.Items.Cast<string>().ToArray());
            Assert.Equal("FLAT", styles.SelectedItem);
            form.Close();
        }
    }
}
