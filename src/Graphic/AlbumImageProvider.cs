/*
 * Provides at most one album cover: a JPEG found by artist and album name under the music folder.
 * It keeps the image that was loaded last.
 */
using System.IO;
using System.Drawing;
using Zalvozo.MusicPlayer.Core.Extractors;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Properties;

namespace Zalvozo.MusicPlayer.Graphic
{
    class AlbumImageProvider : IImageProvider
    {
        /// <summary>
        /// Relative folder appended to MusicFolder. MusicFolder is used as a plain prefix, so it
        /// needs its own trailing separator.
        /// </summary>
        protected static readonly string ALBUM_COVER_DIR = "Resources" + Path.DirectorySeparatorChar + "Album" + Path.DirectorySeparatorChar;
        protected string album;
        protected string artist;
        private Image current = null;

        public AlbumImageProvider(string artist, string album)
            : base()
        {
            this.artist = artist;
            this.album = album;
        }

        public void DeleteCurrent()
        {
        }

        public Image GetCurrentImage()
        {
            return current;
        }

        public Image GetCurrentImage(Size size)
        {
            if (this.current == null)
            {
                return null;
            }

            return ImageUtil.GetScaledImage(this.current, size);
        }

        /// <summary>
        /// For artist "X" and album "Y" it looks for MusicFolder + Resources\Album\X - Y.jpg, and
        /// returns "" when that file is absent.
        /// </summary>
        public string GetFilename()
        {
            if (File.Exists(Settings.Default.MusicFolder + ALBUM_COVER_DIR + this.artist + " - " + this.album + ".jpg"))
            {
                return Settings.Default.MusicFolder + ALBUM_COVER_DIR + this.artist + " - " + this.album + ".jpg";
            }

            return "";
        }

        public int GetImageCount()
        {
            return this.GetFilename() != "" ? 1 : 0;
        }

        /// <summary>
        /// Disposes the previous image and reloads the file on every call, so a caller must not
        /// keep an earlier result. With no file, the empty name makes FromFile throw; this is
        /// caught and null is returned.
        /// </summary>
        public Image GetNextImage()
        {
            if (current != null)
                current.Dispose();
            current = null;

            try
            {
                string filename = this.GetFilename();
                current = Image.FromFile(filename);
            }
            catch
            {

            }

            return current;
        }

        public Image GetNextImage(Size size)
        {
            Image img = GetNextImage();
            if (img != null)
            {
                return ImageUtil.GetScaledImage(img, size);
            }

            return null;
        }

        public string Album
        {
            get
            {
                return album;
            }
        }

        public string Artist
        {
            get
            {
                return artist;
            }
        }
    }
}
