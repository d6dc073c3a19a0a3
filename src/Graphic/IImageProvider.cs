using System.Drawing;

namespace Zalvozo.MusicPlayer.Graphic
{
    internal interface IImageProvider
    {
        void DeleteCurrent();

        /// <summary>
        /// System.Drawing.Image and Image name the same type here through the using directive.
        /// </summary>
        System.Drawing.Image GetCurrentImage();

        Image GetCurrentImage(Size size);

        string GetFilename();

        int GetImageCount();

        System.Drawing.Image GetNextImage();

        System.Drawing.Image GetNextImage(Size size);
    }
}
