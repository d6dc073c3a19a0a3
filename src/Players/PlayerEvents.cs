/*
 * Declares player callbacks for stream end and position changes.
 */
namespace Zalvozo.MusicPlayer.Players
{
    internal delegate void StreamEndedEvent(object sender);
    internal delegate void StreamPositionChangedEvent(object sender, StreamPositionChangedEventArgs e);
}
