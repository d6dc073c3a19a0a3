/*
 * Declares callback signatures for playback requests; volume and balance carry a double value, and
 * the current-song request returns the song through an out parameter.
 */
using Zalvozo.MusicPlayer.Core;

namespace Zalvozo.MusicPlayer.Interop.Controllers
{
    public delegate void BalanceChangedEvent(object sender, double value);
    public delegate void CurrentSongRequestedEvent(object asker, out Song current);
    public delegate void PlayPauseEvent(object sender);
    public delegate void SkipNextEvent(object sender);
    public delegate void SkipPreviousEvent(object sender);
    public delegate void VolumeChangedEvent(object sender, double value);
}
