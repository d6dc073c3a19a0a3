/*
 * Keeps a WinForms TreeView in step with a SongList by rebuilding the whole tree from it: a root
 * node, group nodes by genre, by artist, or by artist then album, and one leaf per song holding
 * the Song in its Tag. Bind needs both the list and the tree. It hooks every list event to a
 * rebuild and the tree's double-click to a jump in the list, and Dispose unhooks them. Events
 * raised on another thread are marshalled to the tree's thread before the rebuild. Selecting a
 * group yields every song beneath it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Properties;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
    /// <summary>
    /// Mostra la lista di riproduzione come albero raggruppato: per artista, per artista e album
    /// o per genere, tutto sotto un unico nodo radice. Ogni nodo canzone ha la canzone nel Tag.
    /// </summary>
    class TreeViewBinder : ViewBinder
    {
        /// <summary>
        /// Label that GetGroup uses in place of an empty genre, artist or album, so untagged songs
        /// still land in a named group.
        /// </summary>
        private const string UNKNOWN = "(sconosciuto)";

        private TreeView treeview;
        private ViewMode viewMode;

        public TreeView TreeView
        {
            get
            {
                return this.treeview;
            }

            // Come per ListViewBinder, la lista va impostata prima del controllo.
            set
            {
                treeview = value;
                treeview.BackColor = Settings.Default.UIListBackground;
                treeview.ForeColor = Settings.Default.UIListForeground;
                treeview.Font = Settings.Default.UIListFont;
                Refresh();
            }
        }

        /// <summary>
        /// Le canzoni del nodo selezionato: la canzone stessa o tutte quelle del gruppo.
        /// </summary>
        public override List<Song> Selecteds
        {
            get
            {
                List<Song> list = new List<Song>();
                // Without a selection the result is empty, never null; selecting the root returns
                // every song in the tree.
                if (treeview.SelectedNode != null)
                    CollectSongs(treeview.SelectedNode, list);
                return list;
            }
        }

        public override ViewMode ViewMode
        {
            get { return viewMode; }
        }

        public TreeViewBinder(ViewMode viewMode)
        {
            this.viewMode = viewMode;
        }

        public TreeViewBinder(SongList songlist, TreeView treeview, ViewMode viewMode)
            : base(songlist)
        {
            this.viewMode = viewMode;
            this.TreeView = treeview;
        }

        public override void Bind()
        {
            if (songlist == null || treeview == null)
                throw new Exception("Cannot bind between uninitialized components");

            // Five content events, CurrentChanged included, share one handler that rebuilds the
            // whole tree. ListCleared gets its own handler because its delegate carries only the
            // sender.
            songlist.SongAdded += new ListSongAddedEvent(songlist_Changed);
            songlist.SongRemoved += new ListSongRemovedEvent(songlist_Changed);
            songlist.SongMoved += new ListSongMovedEvent(songlist_Changed);
            songlist.SongChanged += new ListSongChangedEvent(songlist_Changed);
            songlist.CurrentChanged += new ListCurrentChangedEvent(songlist_Changed);
            songlist.ListCleared += new ListClearedEvent(songlist_ListCleared);

            treeview.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(treeview_NodeMouseDoubleClick);

            Refresh();
        }

        public override void Dispose()
        {
            // Either part may be unset, so each is checked on its own. A freshly built delegate
            // still removes the handler because delegates compare equal by target and method.
            if (songlist != null)
            {
                songlist.SongAdded -= new ListSongAddedEvent(songlist_Changed);
                songlist.SongRemoved -= new ListSongRemovedEvent(songlist_Changed);
                songlist.SongMoved -= new ListSongMovedEvent(songlist_Changed);
                songlist.SongChanged -= new ListSongChangedEvent(songlist_Changed);
                songlist.CurrentChanged -= new ListCurrentChangedEvent(songlist_Changed);
                songlist.ListCleared -= new ListClearedEvent(songlist_ListCleared);
            }
            if (treeview != null)
                treeview.NodeMouseDoubleClick -= new TreeNodeMouseClickEventHandler(treeview_NodeMouseDoubleClick);
        }

        /// <summary>
        /// Depth-first walk, so songs come out in tree order: groups alphabetically, and within one
        /// group in list order.
        /// </summary>
        private static void CollectSongs(TreeNode node, List<Song> list)
        {
            if (node.Tag is Song)
                list.Add((Song)node.Tag);
            foreach (TreeNode child in node.Nodes)
                CollectSongs(child, list);
        }

        /// <summary>
        /// Ritorna il nodo figlio con il testo indicato, creandolo se manca; i gruppi restano in
        /// ordine alfabetico.
        /// </summary>
        private static TreeNode GetGroup(TreeNode parent, string text)
        {
            if (text == "")
                text = UNKNOWN;
            int index = 0;
            // Linear scan to the first node that does not sort before text, comparing by current
            // culture and ignoring case.
            while (index < parent.Nodes.Count && string.Compare(parent.Nodes[index].Text, text, StringComparison.CurrentCultureIgnoreCase) < 0)
                index++;
            // This check is case-sensitive. With nodes Abba and Queen, the text queen stops the
            // scan at Queen, fails here and becomes a new group inserted before it.
            if (index < parent.Nodes.Count && parent.Nodes[index].Text == text)
                return parent.Nodes[index];
            return parent.Nodes.Insert(index, text);
        }

        /// <summary>
        /// Ricostruisce l'albero dalla lista, con la canzone corrente evidenziata.
        /// </summary>
        protected override void Refresh()
        {
            // Clearing loses the selection and all expansion, so after any list change only the
            // root is open. BeginUpdate holds repainting until EndUpdate.
            treeview.BeginUpdate();
            treeview.Nodes.Clear();
            TreeNode root = treeview.Nodes.Add(viewMode == ViewMode.GroupedByGenre ? "Tutti i generi" : "Tutti gli artisti");
            Song current = songlist.Current;
            foreach (Song song in songlist)
            {
                TreeNode group;
                switch (viewMode)
                {
                    case ViewMode.GroupedByGenre:
                        group = GetGroup(root, song.Genre);
                        break;
                    case ViewMode.GroupedByArtistAlbum:
                        // Albums are nested under their artist's group, so equal album titles by
                        // different artists stay separate.
                        group = GetGroup(GetGroup(root, song.Artist), song.Album);
                        break;
                    default:
                        group = GetGroup(root, song.Artist);
                        break;
                }
                TreeNode node = group.Nodes.Add(song.ToString('~'));
                node.Tag = song;
                if (song == current)
                    node.ForeColor = Settings.Default.UIListActiveForeground;
            }
            root.Expand();
            treeview.EndUpdate();

            NotifyStateChanged();
        }

        #region Gestione eventi
        private void treeview_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Group nodes are ignored here; a leaf's Song is turned back into its list position
            // for SkipAt.
            if (e.Node.Tag is Song)
                songlist.SkipAt(songlist.IndexOf((Song)e.Node.Tag));
        }

        /// <summary>
        /// Ogni cambiamento della lista ricostruisce l'albero, sul thread dell'interfaccia.
        /// </summary>
        private void songlist_Changed(object sender, SongListEventArgs e)
        {
            songlist_ListCleared(sender);
        }

        private void songlist_ListCleared(object sender)
        {
            // Invoke waits until this method has run again on the tree's thread, where
            // InvokeRequired is false and the rebuild happens.
            if (treeview.InvokeRequired)
            {
                treeview.Invoke(new ListClearedEvent(songlist_ListCleared), sender);
                return;
            }

            Refresh();
        }
        #endregion
    }
}
