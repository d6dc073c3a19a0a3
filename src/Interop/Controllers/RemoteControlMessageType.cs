using System.Collections.Generic;

namespace Zalvozo.MusicPlayer.Interop.Controllers
{
    /// <summary>
    /// List all supported type of message for the remote interface.
    /// </summary>
    internal enum RemoteControlMessageType : uint
    {
        /// <summary>
        /// Values are explicit and not in declaration order: requests run from 1 to 7, while
        /// DISCOVER and ERROR are 596 and 597.
        /// </summary>
        ACKNOWLEDGE = 0,

        DISCOVER = 596,

        ERROR = 597,

        REQUEST_BALANCE = 5,

        REQUEST_CURRENT = 6,

        REQUEST_PLAYPAUSE = 3,

        REQUEST_SKIPNEXT = 1,

        REQUEST_SKIPPREVIOUS = 2,

        REQUEST_VOLUME = 4,

        RESPONSE_CURRENT = 7
    }
}
