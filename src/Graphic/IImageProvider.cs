/*
 * Defines a cursor over a set of images that can return the current or next image, optionally at a
 * given size, and delete the current one.
 */
using System.Drawing;

namespace Zalvozo.MusicPlayer.Graphic
{
    internal interface IImageProvider
    {
        void DeleteCurrent();

        Image GetCurrentImage();

        Image GetCurrentImage(Size size);

        string GetFilename();

        int GetImageCount();

        Image GetNextImage();

        Image GetNextImage(Size size);
    }
}
