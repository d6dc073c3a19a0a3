/*
 * Declares the callback that reports a discovered sound server by name.
 */
using Zalvozo.MusicPlayer.SoundServer;

namespace Zalvozo.MusicPlayer.Interop.SoundServer
{
    internal delegate void NewServerFoundEvent(object sender, string serverName);
}
