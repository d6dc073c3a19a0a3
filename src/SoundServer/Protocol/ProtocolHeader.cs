using Zalvozo.MusicPlayer.Players;

namespace Zalvozo.MusicPlayer.SoundServer.Protocol
{
    /// <summary>
    /// Defines message types and headers of music player protocol.
    /// </summary>
    public enum ProtocolHeader : byte
    {
        /// <summary>
        /// Spare Header.
        /// </summary>
        None = 0x00,

        Acknowledge = 0x01,

        Play = 0x02,

        PlayPause = 0x03,

        Stop = 0x04,

        SET_Settings = 0x06,

        SET_Filter = 0x07,

        /// <summary>
        /// Each RQS header is even and its SET counterpart is the next odd value, for example
        /// RQS_Volume 0x0A and SET_Volume 0x0B.
        /// </summary>
        RQS_Devices = 0x08,

        SET_Devices = 0x09,

        RQS_Volume = 0x0A,

        SET_Volume = 0x0B,

        RQS_Gain = 0x0C,

        SET_Gain = 0x0D,

        RQS_Balance = 0x0E,

        SET_Balance = 0x0F,

        RQS_Position = 0x10,

        SET_Position = 0x11,

        /// <summary>
        /// TrackEnded and PositionChanged have the high bit (0x80) set, which sets them apart from
        /// the lower request headers.
        /// </summary>
        TrackEnded = 0x81,

        PositionChanged = 0x82,        

        // Custom error sent from client if message cannot be parsed
        MessageBadFormat = 0xC8, // 200,

        Discover = 0xFA, // 250,

        Bonjour = 0xFB, // 251,

        Connect = 0xFD, // 253,

        Disconnect = 0xFE, // 254

        /// <summary>
        /// Custom error sent to client when any MusicPlayer internal error.
        /// </summary>
        Error = 0xFF // 255
    }
}
