using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Threading;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
    /// <summary>
    /// Defines to view how the songs are ordered in the view of a SongListView.
    /// </summary>
    internal enum ViewMode
    {
        /// <summary>
        /// Song are represented simply.
        /// </summary>
        Ungrouped,
        /// <summary>
        /// Each song is an item under its artisit, itself under a node of all artists.
        /// </summary>
        GroupedByArtist,
        /// <summary>
        /// Each song is an item under its album, itself under its artist all under a node of all artists.
        /// </summary>
        GroupedByArtistAlbum,
        /// <summary>
        /// Each song is an item under its genre, itself under a node of all genres.
        /// </summary>
        GroupedByGenre
    }

    /// <summary>
    /// Handlers are not told what changed; they must query the binder, such as its ViewMode or
    /// Selecteds, to read the new state.
    /// </summary>
    internal delegate void ViewBinderStateChangedEvent(object sender);
}
