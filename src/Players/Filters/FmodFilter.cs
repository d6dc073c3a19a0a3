/*
 * Defines disposable filters that attach to an FMOD player and switch on or off, plus equalizer
 * styles.
 */
using System;
using FMOD;

namespace Zalvozo.MusicPlayer.Players.Filters
{
    internal interface IFilter : IDisposable
    {
        void Attach(IFmodPlayer player);
        Boolean Enabled { get; set; }
    }

    internal enum EqStyle : int
    {
        CUSTOM,
        FLAT
    }
}
