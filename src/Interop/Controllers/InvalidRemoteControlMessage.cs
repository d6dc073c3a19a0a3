/*
 * Exception with only a parameterless constructor, so it is recognized only by its type.
 */
using System;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.SoundServer.Protocol;

namespace Zalvozo.MusicPlayer.Interop.Controllers {
    class InvalidRemoteControlMessage : Exception {
        public InvalidRemoteControlMessage() : base() { }
    }
}
