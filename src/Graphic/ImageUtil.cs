/*
 * Image helpers that list the image files in a folder by extension, scale an image to fit a box
 * with its aspect ratio kept, and make a thumbnail of a fixed size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Zalvozo.MusicPlayer.Graphic
{
    class ImageUtil
    {
        public static List<string> GetImagesFromDirectory(string dir)
        {
            // A missing folder gives null, while an existing folder with no images gives an empty
            // list.
            if (!Directory.Exists(dir))
                return null;
            List<string> supported = new List<string>(new string[] { ".BMP", ".JPG", ".JPEG", ".GIF", ".PNG" });
            List<string> res = new List<string>();
            foreach (string f in Directory.GetFiles(dir))
                if (supported.Contains(Path.GetExtension(f).ToUpper()))
                    res.Add(f);
            return res;
        }

        public static Image GetScaledImage(Image original, Size size)
        {
            int w, h;
            // Fits the longer side first, then shrinks both sides if the other one still
            // overflows: 400x800 into 200x300 gives h=300 and w=150.
            if (original.Height > original.Width)
            {
                h = size.Height;
                w = (int)(original.Width * ((float)h / original.Height));
                if (w > size.Width)
                {
                    w = size.Width;
                    h = (int)(original.Height * ((float)w / original.Width));
                }
            }
            else
            {
                w = size.Width;
                h = (int)(original.Height * ((float)w / original.Width));
                if (h > size.Height)
                {
                    h = size.Height;
                    w = (int)(original.Width * ((float)h / original.Height));
                }
            }
            // If truncation leaves a zero width or height, the original image is returned
            // unscaled.
            return ((w > 0) && (h > 0)) ? 
                new Bitmap(original, new Size(w, h)) :
                original;
        }

        public static Image GetThumbnail(Image original, Size size)
        {
            return original.GetThumbnailImage(size.Width, size.Height, null, IntPtr.Zero);
        }
    }
}
