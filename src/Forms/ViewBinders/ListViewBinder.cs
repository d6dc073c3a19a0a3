/*
 * Mirrors a `SongList` in a `SortableListView`, one text item per song in list order, so a view
 * index is also a song index. `Bind` subscribes to the list's change events and to the view's
 * drop, move and double-click events, and `Dispose` removes them. Each list handler moves itself
 * onto the view's thread, then applies a single change: add, remove, move, new text or colour.
 * User actions in the view go back to the list through `Move`, `SkipAt` and a
 * `FileSystemExtractor`.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Forms.Components;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Core.Extractors;
using Zalvozo.MusicPlayer.Properties;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
    partial class ListViewBinder : ViewBinder
    {
        /// <summary>
        /// Kept in step with `songlist` index for index; `Selecteds` and the event handlers rely on
        /// this.
        /// </summary>
        private SortableListView listview;

        public SortableListView ListView
        {
            get
            {
                return this.listview;
            }

            // Refresh reads songlist, so the song list must be set before this control. Example: a
            // view 400 px wide gives tiles 390 px wide and UIListRowHeight high. Under Mono the view
            // is still zero wide before the form shows, and a tile needs a positive width.
            set
            {
                listview = value;
                listview.BackColor = Settings.Default.UIListBackground;
                listview.Font = Settings.Default.UIListFont;
                listview.TileSize = new System.Drawing.Size(System.Math.Max(1, listview.Width - 10), Settings.Default.UIListRowHeight);
                Refresh();
            }
        }

        public override List<Song> Selecteds
        {
            get 
            {
                List<Song> list = new List<Song>();
                // Selected positions map straight to list positions. For example, selected rows 0
                // and 3 give songs 0 and 3.
                foreach (int index in listview.SelectedIndices)
                    list.Add(songlist[index]);
                return list;
            }
        }

        public override ViewMode ViewMode
        {
            // Always `Ungrouped`, the mode that `ViewBinder.Create` maps to this class.
            get { return ViewMode.Ungrouped; }
        }

        /// <summary>
        /// Leaves both the list and the view null; `Bind` throws until both are set.
        /// </summary>
        public ListViewBinder() { }

        public ListViewBinder(SongList songlist, SortableListView listview)
            : base(songlist)
        {
            // The base constructor has already stored the list, so the `Refresh` run by this
            // setter can read it.
            this.ListView = listview;
        }

        public override void Bind()
        {
            // Both must be set first, because the handlers and `Refresh` use them without checks.
            if (songlist == null || listview == null)
                throw new Exception("Cannot bind between uninitialized components");

            // Each call adds handlers again; `Dispose` removes one subscription of each.
            songlist.SongAdded += new ListSongAddedEvent(songlist_SongAdded);
            songlist.SongRemoved += new ListSongRemovedEvent(songlist_SongRemoved);
            songlist.SongMoved += new ListSongMovedEvent(songlist_SongMoved);
            songlist.SongChanged += new ListSongChangedEvent(songlist_SongChanged);
            songlist.SongError += new ListSongErrorEvent(songlist_SongError);
            songlist.CurrentChanged += new ListCurrentChangedEvent(songlist_CurrentChanged);
            songlist.ListCleared += new ListClearedEvent(songlist_ListCleared);

            listview.ItemsMoved += new ItemsMovedEvent(listview_ItemsMoved);
            listview.MouseDoubleClick += new MouseEventHandler(listview_MouseDoubleClick);
            listview.DragEnter += new DragEventHandler(listview_DragEnter);
            listview.DragDrop += new DragEventHandler(listview_DragDrop);

            // Rebuilds the items so the view matches the list as it is at bind time.
            Refresh();
        }

        /// <summary>
        /// Removing with new delegate instances works because delegates with the same target and
        /// method compare equal. The null checks let a binder that was never fully set be disposed.
        /// </summary>
        public override void Dispose()
        {
            if (songlist != null)
            {
                songlist.SongAdded -= new ListSongAddedEvent(songlist_SongAdded);
                songlist.SongRemoved -= new ListSongRemovedEvent(songlist_SongRemoved);
                songlist.SongMoved -= new ListSongMovedEvent(songlist_SongMoved);
                songlist.SongChanged -= new ListSongChangedEvent(songlist_SongChanged);
                songlist.SongError -= new ListSongErrorEvent(songlist_SongError);
                songlist.CurrentChanged -= new ListCurrentChangedEvent(songlist_CurrentChanged);
                songlist.ListCleared -= new ListClearedEvent(songlist_ListCleared);
            }
            if (listview != null)
            {
                listview.ItemsMoved -= new ItemsMovedEvent(listview_ItemsMoved);
                listview.MouseDoubleClick -= new MouseEventHandler(listview_MouseDoubleClick);
                listview.DragEnter -= new DragEventHandler(listview_DragEnter);
                listview.DragDrop -= new DragEventHandler(listview_DragDrop);
            }
        }

        #region Implementazione "easy-to-use control" del forms
        void listview_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Dropped paths go to a `FileSystemExtractor` that fills `songlist`; the view is
                // not changed here.
                new FileSystemExtractor(songlist).StartFill(filenames);
            }
        }

        void listview_DragEnter(object sender, DragEventArgs e)
        {
            // The files are only read, so the drop is a copy: a move would let the source remove
            // them.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else 
                e.Effect = DragDropEffects.None;
        }

        void listview_ItemsMoved(object sender, ItemsMovedEventArgs e)
        {
            // The view reports the dragged items and the drop index, and the reorder is applied to
            // `songlist`.
            songlist.Move(e.Items.ToArray(), e.Index);
        }

        /// <summary>
        /// Plays the first selected item, if any.
        /// </summary>
        void listview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The selected index is also the song's position in the list, so it can be passed to
            // `SkipAt` directly.
            if (listview.SelectedIndices.Count > 0)
                songlist.SkipAt(listview.SelectedIndices[0]);
        }
        #endregion

        #region Gestione playlist
        protected override void Refresh()
        {
            // `Clear` removes both items and columns. Every item is then rebuilt from the list, in
            // list order.
            listview.Clear();

            foreach (Song song in songlist)
                listview.Items.Add(song.ToString());

            NotifyStateChanged();
        }

        #region SongList Event Handlers
        private void songlist_CurrentChanged(object sender, SongListIndexEventArgs e)
        {
            // `Invoke` reruns this handler with the same arguments on the thread that owns the
            // view, then returns. Only that thread reaches the code below; the other handlers work
            // the same way.
            if (listview.InvokeRequired)
            {
                listview.Invoke(new ListCurrentChangedEvent(songlist_CurrentChanged), sender, e);
                return;
            }

            // An index below zero means no track. The old item is reset only if it still shows the
            // active color, and the new one takes it only if it does not show the error color, so
            // an error color set by SongError stays, also for a song that could not be played.
            if (e.OldIndex >= 0)
            {
                if (listview.Items[e.OldIndex].ForeColor == Settings.Default.UIListActiveForeground)
                    listview.Items[e.OldIndex].ForeColor = Settings.Default.UIListForeground;
            }

            if (e.Index >= 0 && listview.Items[e.Index].ForeColor != Settings.Default.UIListErrorForeground)
            {
                listview.Items[e.Index].ForeColor = Settings.Default.UIListActiveForeground;
            }
        }

        private void songlist_ListCleared(object sender)
        {
            if (listview.InvokeRequired)
            {
                listview.Invoke(new ListClearedEvent(songlist_ListCleared), sender);
                return;
            }

            // `Items.Clear` removes only the items, unlike the `Clear` in `Refresh`.
            listview.Items.Clear();
            NotifyStateChanged();
        }

        private void songlist_SongAdded(object sender, SongListEventArgs e)
        {
            if (listview.InvokeRequired)
            {
                listview.Invoke(new ListSongAddedEvent(songlist_SongAdded), sender, e);
                return;
            }

            // The item is appended at the end of the view, with text from `ToString('~')`, the
            // same form `SongChanged` compares against.
            listview.Items.Add(e.Song.ToString('~'));
            NotifyStateChanged();
        }

        private void songlist_SongChanged(object sender, SongListEventArgs e)
        {
            if (listview.InvokeRequired)
            {
                listview.Invoke(new ListSongChangedEvent(songlist_SongChanged), sender, e);
                return;
            }

            string text = e.Song.ToString('~');
            // The text is written only when it differs, but the state change is raised either way.
            if (listview.Items[e.Index].Text != text)
                listview.Items[e.Index].Text = text;

            NotifyStateChanged();
        }

        private void songlist_SongError(object sender, SongListErrorEventArgs e)
        {
            if (listview.InvokeRequired)
            {
                listview.Invoke(new ListSongErrorEvent(songlist_SongError), sender, e);
                return;
            }

            // This colour makes `CurrentChanged` skip the item, so the mark stays.
            listview.Items[e.Index].ForeColor = Settings.Default.UIListErrorForeground;
        }

        private void songlist_SongMoved(object sender, SongListIndexEventArgs e)
        {
            if (listview.InvokeRequired)
            {
                listview.Invoke(new ListSongMovedEvent(songlist_SongMoved), sender, e);
                return;
            }

            // The same item object is reinserted, so its colour is kept. For example, `OldIndex` 5
            // and `Index` 2: the item leaves position 5 and goes to 2, and the old items 2 to 4
            // move down by one.
            ListViewItem item = listview.Items[e.OldIndex];
            listview.Items.RemoveAt(e.OldIndex);
            listview.Items.Insert(e.Index, item);
        }

        private void songlist_SongRemoved(object sender, SongListEventArgs e)
        {
            if (listview.InvokeRequired)
            {
                listview.Invoke(new ListSongRemovedEvent(songlist_SongRemoved), sender, e);
                return;
            }

            // Later items move up by one, just as they do in the list, so indices stay aligned.
            listview.Items.RemoveAt(e.Index);
            NotifyStateChanged();
        }
        #endregion
        #endregion 
    }
}
