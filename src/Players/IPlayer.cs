using Zalvozo.MusicPlayer.Core;

namespace Zalvozo.MusicPlayer.Players
{
    /// <summary>
    /// Exposes state only; playback commands are on IPlayable, which this interface does not
    /// extend.
    /// </summary>
    internal interface IPlayer
    {
        #region Events

        event StreamEndedEvent StreamEnded;

        /// <summary>
        /// Handlers receive StreamPositionChangedEventArgs; Position and Duration are both in
        /// milliseconds, so they can be compared directly.
        /// </summary>
        event StreamPositionChangedEvent StreamPositionChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets or sets the stereo balance (or pan for mono devices).
        /// (-1.0: leftmost, 0.0: neutral, +1.0: rightmost)
        /// </summary>
        float Balance { get; set; }

        /// <summary>
        /// Gets the string representation of the current player device.
        /// </summary>
        string Device { get; }

        /// <summary>
        /// Gets the Duration of the current song playing, in milliseconds.
        /// </summary>
        long Duration { get; }

        /// <summary>
        /// Gets or sets the absolute-target gain.
        /// </summary>
        float Gain { get; set; }

        /// <summary>
        /// Gets the Paused state for this player.
        /// </summary>
        bool IsPaused { get; }

        /// <summary>
        /// Get the Playing state for this player.
        /// </summary>
        bool IsPlaying { get; }

        /// <summary>
        /// Gets or sets the current song position in milliseconds.
        /// </summary>
        long Position { get; set; }

        /// <summary>
        /// Gets or sets the volume of this player.
        /// </summary>
        float Volume { get; set; }

        #endregion Properties
    }
}
