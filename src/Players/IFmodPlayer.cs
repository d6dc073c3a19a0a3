/*
 * Extends the basic player contract with the list of its filters and with access to the underlying
 * FMOD system and channel group; IFilter.Attach receives a player of this type.
 */
using System.Collections.Generic;
using SoundServerCore = Zalvozo.MusicPlayer.SoundServer;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.SoundServer;
using Zalvozo.MusicPlayer.Threading;
using Zalvozo.MusicPlayer.Players.Filters;

namespace Zalvozo.MusicPlayer.Players
{
    internal interface IFmodPlayer : IPlayer
    {
        #region Properties

        List<IFilter> Filters { get; }

        #endregion Properties

        #region "FMod integration"
        FMOD.ChannelGroup GetFmodChannels();

        FMOD.System GetFmodSystemHandle();
        #endregion "FMod integration"
    }
}
