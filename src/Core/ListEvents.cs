/*
 * Declares the delegate signatures a song list uses for its notifications; the cleared event
 * passes only the sender, while the others carry song, index or error event arguments, and
 * current-changed and moved share the index argument type.
 */
using Zalvozo.MusicPlayer.Core.DataBinders;

namespace Zalvozo.MusicPlayer.Core
{
    public delegate void ListClearedEvent(object sender);
    public delegate void ListCurrentChangedEvent(object sender, SongListIndexEventArgs e);
    public delegate void ListSongAddedEvent(object sender, SongListEventArgs e);
    public delegate void ListSongChangedEvent(object sender, SongListEventArgs e);
    public delegate void ListSongErrorEvent(object sender, SongListErrorEventArgs e);
    public delegate void ListSongMovedEvent(object sender, SongListIndexEventArgs e);
    public delegate void ListSongRemovedEvent(object sender, SongListEventArgs e);
}
