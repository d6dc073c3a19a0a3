/*
 * Declares the handler signature for notifying that list items moved.
 */
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms.Components
{
    internal delegate void ItemsMovedEvent(object sender, ItemsMovedEventArgs e);
}
