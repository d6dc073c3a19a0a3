/*
 * Groups six playback events into one contract; a CurrentSongRequested handler must assign the out
 * song, and that value flows back to the controller that raised the event.
 */
namespace Zalvozo.MusicPlayer.Interop.Controllers
{
    /// <summary>
    /// Defines a controller raising playback requests.
    /// </summary>
    internal interface IController
    {
        event BalanceChangedEvent BalanceChanged;

        event CurrentSongRequestedEvent CurrentSongRequested;

        event PlayPauseEvent PlayPause;

        event SkipNextEvent SkipNext;

        event SkipPreviousEvent SkipPrevious;

        event VolumeChangedEvent VolumeChanged;
    }
}
