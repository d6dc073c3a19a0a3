/*
 * Declares the delegate for an action taking one untyped parameter, along with its start, progress
 * and end notifications.
 */
namespace Zalvozo.MusicPlayer.Threading
{
    internal delegate void AsynchronousAction(object param);
    internal delegate void ActionEndedEvent(object sender);
    internal delegate void ActionProgressEvent(object sender, ActionProgressEventArgs e);
    internal delegate void ActionStartEvent(object sender, ActionStartEventArgs e);
}
