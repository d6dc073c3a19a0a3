/*
 * Declares the delegate for binder state-change handlers, which receive only the sender.
 */
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Threading;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms.ViewBinders
{
    internal delegate void ViewBinderStateChangedEvent(object sender);
}
