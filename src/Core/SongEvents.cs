using Zalvozo.MusicPlayer.Core.DataBinders;
using System;

namespace Zalvozo.MusicPlayer.Core
{
    public delegate void SongChangedEvent(object sender);
    /// <summary>
    /// Only the error event carries data: the exception raised.
    /// </summary>
    public delegate void SongErrorEvent(object sender, Exception exception);
    public delegate void SongLoadedEvent(object sender);
    public delegate void SongUpdatedEvent(object sender);
}
