using System;
using System.Collections.Generic;
using Zalvozo.MusicPlayer.Core;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
    /// <summary>
    /// Implements IDisposable, so the owner must dispose it when it stops using the binder.
    /// </summary>
    internal interface IViewBinder : IDisposable
    {
        /// <summary>
        /// Creates songs bindings to the current songlist.
        /// </summary>
        void Bind();

        /// <summary>
        /// Carries only the sender; read the new state from the binder's properties.
        /// </summary>
        event ViewBinderStateChangedEvent ViewBinderStateChanged;

        /// <summary>
        /// Get the list of selected songs in the players.
        /// </summary>
        List<Song> Selecteds { get; }

        /// <summary>
        /// Gets or sets the source for songlist.
        /// </summary>
        SongList SongList { get; set; }

        /// <summary>
        /// Gets the current ListView's ViewMode.
        /// </summary>
        ViewMode ViewMode { get; }
    }
}
