/*
 * Holds the text, icon, image and string data of one combo box entry, and returns the text from
 * ToString so the combo box shows it as the label.
 */
using System.Drawing;

namespace Zalvozo.MusicPlayer.Forms.Components
{
    class ImageComboTileItem
    {
        /// <summary>
        /// Extra strings carried with the entry; nothing in this class reads them.
        /// </summary>
        protected string[] data;
        protected Image icon;
        protected Image image;
        protected string text;

        /// <summary>
        /// Leaves every field null, so ToString returns null until Text is set.
        /// </summary>
        public ImageComboTileItem()
        {
        }

        /// <summary>
        /// Stores the array and the images as given, by reference.
        /// </summary>
        public ImageComboTileItem(
            string text,
            Image icon,
            string[] data,
            Image image)
        {
            this.text = text;
            this.data = data;
            this.icon = icon;
            this.image = image;
        }

        public override string ToString()
        {
            return text;
        }

        public string[] Data
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        public Image Icon
        {
            get
            {
                return this.icon;
            }
            set
            {
                this.icon = value;
            }
        }

        public Image Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }
    }
}
