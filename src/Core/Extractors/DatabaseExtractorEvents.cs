/*
 * Declares a single sender-only delegate for item-extraction notifications.
 */
using Zalvozo.MusicPlayer.Core.DataBinders;

namespace Zalvozo.MusicPlayer.Core.Extractors
{
    public delegate void ItemExtractedEvent(object sender);
}
