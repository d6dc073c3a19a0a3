using System;

namespace Zalvozo.MusicPlayer.Core
{
    /// <summary>
    /// Defines the play mode.
    /// </summary>
    public enum PlayMode
    {
        /// <summary>
        /// Indicate a sequential play in the song list, stopping at its end
        /// </summary>
        Sequential,

        /// <summary>
        /// Indicate a sequential play in the loop, restarting at its begining on end of loop
        /// </summary>
        SequentialLoop,

        /// <summary>
        /// Indicate a random play in the song list, restarting a new random cycle on end of the loop.
        /// </summary>
        Random
    }
}
