using Zalvozo.MusicPlayer.Core;

namespace Zalvozo.MusicPlayer.Players
{
    /// <summary>
    /// Basic interface of playble devices.
    /// </summary>
    internal interface IPlayable
    {
        /// <summary>
        /// Play the current loaded song.
        /// </summary>
        void Play();

        /// <summary>
        /// Plays the given song.
        /// </summary>
        void Play(Song song);

        /// <summary>
        /// Stop playing.
        /// </summary>
        void Stop();
    }
}
