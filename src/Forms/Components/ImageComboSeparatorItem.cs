/*
 * An empty item type with only a parameterless constructor.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace Zalvozo.MusicPlayer.Forms.Components
{
    internal class ImageComboSeparatorItem
    {
        public ImageComboSeparatorItem() { }
    }
}
