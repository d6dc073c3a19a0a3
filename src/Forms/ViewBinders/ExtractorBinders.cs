using Zalvozo.MusicPlayer.Core.Extractors;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
    /// <summary>
    /// Defines the type ID of binders provided by the ExtractorBinderProvider.
    /// </summary>
    internal enum ExtractorBinders
    {
        /// <summary>
        /// Provides binder for playlists.
        /// </summary>
        Playlist,
        /// <summary>
        /// Provides binder to search engine.
        /// </summary>
        Search,
        /// <summary>
        /// Provides binder for Albums.
        /// </summary>
        Album
    }
}
