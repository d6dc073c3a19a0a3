/*
 * An owner-drawn combo box that paints each item by its exact runtime type: separators as a
 * two-tone line, list items as a small icon beside text, tile items as a large image beside
 * several text lines, and strings as plain text. OnMeasureItem gives each item its height and
 * OnDrawItem paints it within those bounds. Types are matched exactly, so a subclass of an item
 * type gets the default height and is not painted. Selecting a separator moves the selection off
 * it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms.Components
{
    class ImageComboBox : ComboBox
    {
        protected const int SEPARATOR_ITEM_HEIGHT = 10;
        protected const int TILE_TEXT_OFFSET = 4;

        protected Color secondaryForeColor;

        public ImageComboBox()
        {
            // Variable mode makes the control call OnMeasureItem for each item, so tiles and
            // separators can differ from ItemHeight.
            DrawMode = DrawMode.OwnerDrawVariable;
            // Taken once here, so later changes to ForeColor do not carry over to the secondary
            // color.
            secondaryForeColor = ForeColor;
        }

        /// <summary>
        /// The icon is scaled to a square of ItemHeight - 2 with a one-pixel margin; with
        /// ItemHeight 18 it is 16x16 at Left+1, and the vertically centred text starts at Left+19.
        /// </summary>
        private void DrawImageListItem(DrawItemEventArgs e, ImageComboListItem item)
        {
            SolidBrush brush = new SolidBrush(e.ForeColor);

            //Immagine
            e.Graphics.DrawImage(item.Icon, e.Bounds.Left + 1, e.Bounds.Top + 1, ItemHeight - 2, ItemHeight - 2);
            //Testo
            e.Graphics.DrawString(item.Text, e.Font, brush, e.Bounds.Left + ItemHeight + 1, e.Bounds.Top + (e.Bounds.Height - e.Font.Height) / 2);

            brush.Dispose();
        }

        private void DrawImageTileItem(DrawItemEventArgs e, ImageComboTileItem item)
        {
            // Same height OnMeasureItem gives tile items, image height plus one pixel above and
            // below.
            int itemHeight = item.Image.Height + 2;
            SolidBrush primaryForeBrush = new SolidBrush(e.ForeColor);
            SolidBrush secondaryForeBrush = new SolidBrush(SecondaryForeColor);

            // Bounds equal to ItemHeight mean the tile is drawn in the compact row size, so it is
            // shown like a list item using Icon and Text.
            if (e.Bounds.Height == ItemHeight)
            {
                //Immagine
                e.Graphics.DrawImage(item.Icon, e.Bounds.Left + 1, e.Bounds.Top + 1, ItemHeight - 2, ItemHeight - 2);
                //Testo
                e.Graphics.DrawString(item.Text, e.Font, primaryForeBrush, e.Bounds.Left + ItemHeight + 1, e.Bounds.Top + (e.Bounds.Height - e.Font.Height) / 2);

                primaryForeBrush.Dispose();
            }
            else
            {
                //Immagine
                e.Graphics.DrawImage(item.Image, e.Bounds.Left + 2, e.Bounds.Top + 1, item.Image.Width, item.Image.Height);

                // Centres the block of text lines, using the font size as line height. Image 48
                // high gives itemHeight 50; three lines at size 8: (50 - 24 - 8) / 2 - 1 = 8.
                int y = (int)((itemHeight - item.Data.Length * e.Font.Size - (item.Data.Length - 1) * TILE_TEXT_OFFSET) / 2) - 1;

                // The first line uses the primary brush, the rest the secondary one.
                for (int i = 0; i < item.Data.Length; i++)
                {
                    //Testo
                    e.Graphics.DrawString(item.Data[i], e.Font, i == 0 ? primaryForeBrush : secondaryForeBrush, e.Bounds.Left + item.Image.Width + 3, e.Bounds.Top + y);
                    // Continuing the example, lines start at 8, 20 and 32.
                    y += (int)e.Font.Size + TILE_TEXT_OFFSET;
                }
            }

            primaryForeBrush.Dispose();
            secondaryForeBrush.Dispose();
        }

        private void DrawSeparatorItem(DrawItemEventArgs e)
        {
            //disegnare la l'item..
            Rectangle bounds = e.Bounds;
            // One pixel above the middle, so the light and dark lines straddle the centre; height
            // 10 puts them at Top+4 and Top+5.
            int pos = bounds.Top + e.Bounds.Height / 2 - 1;

            Pen lightPen = new Pen(Color.FromArgb(230, 230, 230));
            e.Graphics.DrawLine(lightPen, e.Bounds.Left + 4, pos, e.Bounds.Width - 8, pos);
            pos++;
            Pen darkPen = new Pen(Color.FromArgb(130, 130, 130));
            e.Graphics.DrawLine(darkPen, e.Bounds.Left + 4, pos, e.Bounds.Width - 8, pos);

            lightPen.Dispose();
            darkPen.Dispose();
        }

        private void DrawStringItem(DrawItemEventArgs e, String item)
        {
            SolidBrush brush = new SolidBrush(e.ForeColor);

            //Testo
            e.Graphics.DrawString(item, e.Font, brush, e.Bounds.Left, e.Bounds.Top);

            brush.Dispose();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Background and focus are drawn for any index, so an index of -1 still gets a cleared
            // area.
            e.DrawBackground();
            e.DrawFocusRectangle();

            if (e.Index >= 0 && e.Index < Items.Count)
            {                
                object item = Items[e.Index];

                //Controlla che l'item sia di tipo separatore
                if (item.GetType() == typeof(ImageComboSeparatorItem))
                {
                    DrawSeparatorItem(e);
                }

                //Controlla che l'item sia di tipo 
                if (item.GetType() == typeof(ImageComboListItem))
                {
                    DrawImageListItem(e, (ImageComboListItem)item);
                }

                //Controlla che l'item sia di tipo 
                if (item.GetType() == typeof(ImageComboTileItem))
                {
                    DrawImageTileItem(e, (ImageComboTileItem)item);
                }

                if (item.GetType() == typeof(String))
                {
                    DrawStringItem(e, (String)item);
                }

                // Called after the custom painting, so DrawItem subscribers paint on top of it.
                base.OnDrawItem(e);

             }

        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // The base raises MeasureItem first; the type-based heights below then replace
            // whatever its handlers set.
            base.OnMeasureItem(e);

            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object item = Items[e.Index];

                if (item.GetType() == typeof(ImageComboSeparatorItem))
                {
                    e.ItemHeight = SEPARATOR_ITEM_HEIGHT;
                    return;
                }

                if (item.GetType() == typeof(ImageComboListItem))
                {
                    e.ItemHeight = ItemHeight;
                    return;
                }

                if (item.GetType() == typeof(ImageComboTileItem))
                {
                    e.ItemHeight = ((ImageComboTileItem)item).Image.Height + 2;
                    return;
                }

                e.ItemHeight = ItemHeight;
                return;
             }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // A separator cannot stay selected; selection moves to the next item, or to the one
            // before when the separator is last.
            if (SelectedIndex >= 0 && Items[SelectedIndex].GetType() == typeof(ImageComboSeparatorItem))
            {
                // Setting SelectedIndex runs this method again for the new index; if the only item
                // is a separator, the index becomes -1.
                SelectedIndex = SelectedIndex + 1 < Items.Count ? SelectedIndex + 1 : SelectedIndex - 1;
            }
            else base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// Used for every tile text line after the first; setting it does not repaint, so it shows
        /// on the next redraw.
        /// </summary>
        public Color SecondaryForeColor
        {
            get { return secondaryForeColor; }
            set { secondaryForeColor = value; }
        }
    }
}
