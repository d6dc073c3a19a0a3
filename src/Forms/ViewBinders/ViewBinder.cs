using System.Collections.Generic;
using System.Windows.Forms;

using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Forms.Components;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
    /// <summary>
    /// Indica la modalità di visualizzazione per l'elenco delle tracce audio
    /// </summary>
    public enum ViewMode
    {
        /// <summary>
        /// Visualizzazione senza raggruppamenti
        /// </summary>
        Ungrouped,
        /// <summary>
        /// Le tracce vengono raggruppate in base al compositore.
        /// Ogni compositore viene visualizzato come un livello di un albero e contiene le relative tracce.
        /// </summary>
        GroupedByArtist,
        /// <summary>
        /// Le tracce vengono raggruppate in base al compositore e all'album di ogni traccia.
        /// Ogni compositore viene visualizzato come un livello di un albero e contiene gli album
        /// in cui compare con all'interno le relative tracce.
        /// </summary>
        GroupedByArtistAlbum,
        /// <summary>
        /// Le tracce vengono raggruppate in base al genere presente nei tag.
        /// </summary>
        GroupedByGenre
    }

    /// <summary>
    /// Semplifica la gestione del legame della GUI dell'applicazione
    /// alla struttura della playlist.
    /// Il ViewBinder è in grado di visualizzare la lista di aggiornamenti nella playlist.
    /// su un elemento per la visualizzazione della stessa, come un menu o una lista.
    /// </summary>
    abstract class ViewBinder : IViewBinder
    {
        /// <summary>
        /// Raised with this binder after SongList is assigned and whenever a subclass calls
        /// NotifyStateChanged.
        /// </summary>
        public event ViewBinderStateChangedEvent ViewBinderStateChanged;

        protected SongList songlist;

        public SongList SongList
        {
            get
            {
                return songlist;
            }

            // Raises ViewBinderStateChanged on every assignment, even when the same list is set
            // again.
            set
            {
                songlist = value;
                if (ViewBinderStateChanged != null)
                    ViewBinderStateChanged(this);
            }
        }

        /// <summary>
        /// Esegue il rebuild della struttura del View in base alla struttura della playlist.
        /// </summary>
        public abstract void Bind();

        /// <summary>
        /// Rilascia le risorse gestite dal ViewBinder
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Restituisce la lista degli elementi attualmente selezionati
        /// </summary>
        public abstract List<Song> Selecteds { get; }

        /// <summary>
        /// Restituisce la modalità di visualizzazione della playlist
        /// </summary>
        public abstract ViewMode ViewMode { get; }

        /// <summary>
        /// Aggiorna la struttura del View in base alla struttura della playlist.
        /// </summary>
        protected abstract void Refresh();

        public ViewBinder() { }

        /// <summary>
        /// Assigning through the property raises the state event, but no handler can be attached
        /// yet inside the constructor.
        /// </summary>
        public ViewBinder(SongList songlist)
            : this()
        {
            this.SongList = songlist;
        }

        /// <summary>
        /// Builds a binder with no list or control attached; any value outside the four modes
        /// yields null.
        /// </summary>
        public static IViewBinder Create(ViewMode viewMode)
        {
            switch (viewMode)
            {
                case ViewMode.Ungrouped:
                    return new ListViewBinder();
                case ViewMode.GroupedByArtist:
                case ViewMode.GroupedByArtistAlbum:
                case ViewMode.GroupedByGenre:
                    return new TreeViewBinder(viewMode);
            }
            return null;
        }

        /// <summary>
        /// The viewer must be a SortableListView for Ungrouped and a TreeView for the grouped
        /// modes, or the cast throws InvalidCastException. Any other mode yields null.
        /// </summary>
        public static IViewBinder Create(SongList songList, Control viewer, ViewMode viewMode)
        {
            switch (viewMode)
            {
                case ViewMode.Ungrouped:
                    return new ListViewBinder(songList, (SortableListView)viewer);
                case ViewMode.GroupedByArtist:
                case ViewMode.GroupedByArtistAlbum:
                case ViewMode.GroupedByGenre:
                    return new TreeViewBinder(songList, (TreeView)viewer, viewMode);
            }
            return null;
        }

        /// <summary>
        /// Lets subclasses announce that the shown content changed, for example after a refresh or
        /// an added or removed song.
        /// </summary>
        protected void NotifyStateChanged()
        {
            if (ViewBinderStateChanged != null)
                ViewBinderStateChanged(this);
        }
    }
}
