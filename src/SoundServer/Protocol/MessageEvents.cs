/*
 * Declares the callback that passes a received protocol message to listeners.
 */
namespace Zalvozo.MusicPlayer.SoundServer.Protocol
{
    internal delegate void MessageReceivedEvent(object sender, Message message);
}
