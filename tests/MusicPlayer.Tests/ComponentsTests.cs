/*
 * Checks the player's UI components against a SongList: the Knob's clamping and change events,
 * SortableListView moves kept in step with the list, tree binders grouped by artist, by artist and
 * album and by genre, and the quote drawn over the photo box. Each binder is made by
 * ViewBinder.Create, attached with Bind and released with Dispose before the next binder takes the
 * same control.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Forms.Components;
using Zalvozo.MusicPlayer.Forms.Viewers;
using Zalvozo.MusicPlayer.Forms.ViewBinders;
using Zalvozo.MusicPlayer.Library;

namespace Zalvozo.MusicPlayer.Tests
{
    public class ComponentsTests
    {
        /// <summary>
        /// Builds a song with the given tags in memory only; its filename is the title plus ".mp3",
        /// and no file is written for it.
        /// </summary>
        private static Song Tagged(string title, string artist, string album, string genre)
        {
            Song song = new Song(title + ".mp3");
            song.Title = title;
            song.Artist = artist;
            song.Album = album;
            song.Genre = genre;
            return song;
        }

        [Fact]
        public void KnobKeepsItsValueInsideItsBoundsAndReportsChanges()
        {
            Knob knob = new Knob();
            knob.Maximum = 100;
            knob.Minimum = 0;
            int changes = 0;
            knob.ValueChanged += (s, e) => changes++;
            // Maximum is set before Minimum, so the bounds are already 0..100. Trace: 98 is one
            // change, 98+5 is clamped to 100 for a second, and the next +5 clamps to 100 again,
            // which must raise no event, so changes stays 2.
            knob.Value = 98;
            knob.Value += 5;
            Assert.Equal(100, knob.Value);
            knob.Value += 5;
            Assert.Equal(2, changes);
            knob.Value = -20;
            Assert.Equal(0, knob.Value);
            knob.Maximum = 200;
            knob.Value = 150;
            // Lowering Maximum under the current 150 must pull the value down to the new bound,
            // 120.
            knob.Maximum = 120;
            Assert.Equal(120, knob.Value);
        }

        [Fact]
        public void DraggedItemsLandWhereSongListMovesTheSongs()
        {
            // Each case pairs the indices dragged with a drop index in targets, e.g. items 0 and 2
            // dropped at 4; every case starts from a fresh list and view so the moves do not
            // compound.
            int[][] moves = { new[] { 1 }, new[] { 0, 2 }, new[] { 3, 4 }, new[] { 1, 4 } };
            int[] targets = { 3, 4, 0, 2 };
            for (int m = 0; m < moves.Length; m++)
            {
                SongList songs = new SongList();
                SortableListView view = new SortableListView();
                IViewBinder binder = ViewBinder.Create(songs, view, ViewMode.Ungrouped);
                binder.Bind();
                // The songs are added after Bind, so they reach the view only through the binder.
                for (int i = 0; i < 6; i++)
                    songs.Add(Tagged("Brano " + i, "Autore", "", ""));

                view.MoveItems(new List<int>(moves[m]), targets[m]);

                // The view's texts, read after the move, must equal each song's ToString('~') in
                // the list's order, so a view reordered without moving the songs in the SongList
                // fails here.
                Assert.Equal(songs.ConvertAll(s => s.ToString('~')), new List<ListViewItem>(Enumerable(view.Items)).ConvertAll(item => item.Text));
                binder.Dispose();
            }
        }

        /// <summary>
        /// ListViewItemCollection enumerates only untyped objects, so it is wrapped as
        /// IEnumerable&lt;ListViewItem&gt; for the List constructor.
        /// </summary>
        private static IEnumerable<ListViewItem> Enumerable(ListView.ListViewItemCollection items)
        {
            foreach (ListViewItem item in items)
                yield return item;
        }

        [Fact]
        public void TreeGroupsTheSongsAndGivesTheSelectedGroupsSongs()
        {
            SongList songs = new SongList();
            songs.Add(Tagged("Uno", "Rossi", "Primo", "Rock"));
            songs.Add(Tagged("Due", "Bianchi", "Altro", "Jazz"));
            songs.Add(Tagged("Tre", "Rossi", "Secondo", "Rock"));
            TreeView tree = new TreeView();

            IViewBinder byArtist = ViewBinder.Create(songs, tree, ViewMode.GroupedByArtist);
            byArtist.Bind();
            // One root node sits above the groups; the artists under it come by name, Bianchi
            // before Rossi, though Rossi's song was added first.
            TreeNode root = tree.Nodes[0];
            Assert.Equal(new[] { "Bianchi", "Rossi" }, new[] { root.Nodes[0].Text, root.Nodes[1].Text });
            tree.SelectedNode = root.Nodes[1];
            Assert.Equal(new[] { "Uno", "Tre" }, byArtist.Selecteds.ConvertAll(s => s.Title));
            // A song added after Bind must appear at once as a third artist node.
            songs.Add(Tagged("Quattro", "Verdi", "", ""));
            Assert.Equal(3, tree.Nodes[0].Nodes.Count);
            byArtist.Dispose();

            IViewBinder byAlbum = ViewBinder.Create(songs, tree, ViewMode.GroupedByArtistAlbum);
            byAlbum.Bind();
            // Here artists hold album nodes that hold songs: Rossi has Primo and Secondo, and
            // Secondo holds Tre.
            TreeNode rossi = tree.Nodes[0].Nodes[1];
            Assert.Equal(new[] { "Primo", "Secondo" }, new[] { rossi.Nodes[0].Text, rossi.Nodes[1].Text });
            tree.SelectedNode = rossi.Nodes[1].Nodes[0];
            Assert.Equal(new[] { "Tre" }, byAlbum.Selecteds.ConvertAll(s => s.Title));
            byAlbum.Dispose();

            IViewBinder byGenre = ViewBinder.Create(songs, tree, ViewMode.GroupedByGenre);
            byGenre.Bind();
            // The root selects all four songs; Quattro has an empty genre and is grouped under
            // "(sconosciuto)".
            tree.SelectedNode = tree.Nodes[0];
            Assert.Equal(4, byGenre.Selecteds.Count);
            Assert.Equal(new[] { "(sconosciuto)", "Jazz", "Rock" }, new[] { tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text, tree.Nodes[0].Nodes[2].Text });
            // Index 1 is Due, the only Jazz song, so skipping to it must colour the Jazz node's
            // first song with the active foreground.
            songs.SkipAt(1);
            Assert.Equal(Properties.Settings.Default.UIListActiveForeground, tree.Nodes[0].Nodes[1].Nodes[0].ForeColor);
            byGenre.Dispose();
        }

        [Fact]
        public void CommentShowsOverThePhotoWhilePlaying()
        {
            using (TempLibrary library = new TempLibrary())
            {
                PictureBox box = new PictureBox();
                box.Size = new Size(200, 200);
                PhotoViewer photos = new PhotoViewer(box);
                QuoteViewer quotes = new QuoteViewer(box, photos);
                Song song = Tagged("Uno", "Rossi", "", "");
                photos.Play(song);
                Bitmap plain = new Bitmap(200, 200);
                box.DrawToBitmap(plain, box.ClientRectangle);

                song.Comment = "Una frase da ricordare";
                quotes.Play(song);
                Bitmap quoted = new Bitmap(200, 200);
                box.DrawToBitmap(quoted, box.ClientRectangle);
                quotes.Stop();
                Bitmap stopped = new Bitmap(200, 200);
                box.DrawToBitmap(stopped, box.ClientRectangle);

                // The probe is at mid-width, three pixels above the drawn photo's bottom edge: it
                // must differ while quoting and match the plain render again after Stop.
                Point caption = new Point(100, photos.CurrentOffset.Y + photos.CurrentPhoto.Height - 3);
                Assert.NotEqual(plain.GetPixel(caption.X, caption.Y), quoted.GetPixel(caption.X, caption.Y));
                Assert.Equal(plain.GetPixel(caption.X, caption.Y), stopped.GetPixel(caption.X, caption.Y));
            }
        }
    }
}
