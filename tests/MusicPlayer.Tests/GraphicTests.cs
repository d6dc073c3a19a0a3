/*
 * Tests for the picture providers and the photo viewer, run against a temporary library whose
 * folders are created under its Root. Artist photos sit in Music/<artist>/Photos, and album covers
 * sit in Resources/Album under the name "Artist - Album.jpg". Each test writes real or broken
 * image files there. It then builds a provider, or a PhotoViewer on a PictureBox, and checks which
 * picture comes back and which files are left on disk.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Forms.Viewers;
using Zalvozo.MusicPlayer.Graphic;

namespace Zalvozo.MusicPlayer.Tests
{
    public class GraphicTests
    {
        /// <summary>
        /// Builds the artist's photo folder path with a trailing separator, so callers can append a
        /// file name directly, and creates the folder.
        /// </summary>
        private static string Photos(TempLibrary library, string artist)
        {
            string folder = library.Root + "Music" + Path.DirectorySeparatorChar + artist + Path.DirectorySeparatorChar + "Photos" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ArtistPhotosAreFoundNextPhotoChangesAndDeleteTakesTheShownOne()
        {
            using (TempLibrary library = new TempLibrary())
            {
                string folder = Photos(library, "Rossi");
                // The two pictures have swapped sizes: 30x20 is wide and 20x30 is tall. A change
                // of photo therefore shows as a change of Size, whichever file happens to be shown
                // first.
                new Bitmap(30, 20).Save(folder + "a.png", ImageFormat.Png);
                new Bitmap(20, 30).Save(folder + "b.png", ImageFormat.Png);
                PictureBox box = new PictureBox();
                box.Size = new Size(200, 200);
                PhotoViewer viewer = new PhotoViewer(box);
                Song song = new Song("x.mp3");
                song.Artist = "Rossi";

                viewer.Play(song);
                Size first = viewer.CurrentPhoto.Size;
                viewer.ChangePicture();
                Assert.NotEqual(first, viewer.CurrentPhoto.Size);

                // If the shown photo is the wide one (a.png), the delete must leave only b.png in
                // the folder, and the other way round.
                bool wide = viewer.CurrentPhoto.Width > viewer.CurrentPhoto.Height;
                viewer.DeleteCurrent();
                Assert.Equal(new[] { folder + (wide ? "b.png" : "a.png") }, Directory.GetFiles(folder));
            }
        }

        [Fact]
        public void UnreadablePhotoIsDroppedAndNoFolderMeansNoPhoto()
        {
            using (TempLibrary library = new TempLibrary())
            {
                string folder = Photos(library, "Rossi");
                // This file has an image extension but holds text. The provider still counts it,
                // then returns null for it and removes it from the folder.
                File.WriteAllText(folder + "rotta.jpg", "non un'immagine");
                ArtistImageProvider provider = new ArtistImageProvider("Rossi");
                Assert.Equal(1, provider.GetImageCount());
                Assert.Null(provider.GetNextImage());
                Assert.Empty(Directory.GetFiles(folder));

                // One that cannot be deleted either leaves the list all the same.
                File.WriteAllText(folder + "bloccata.jpg", "non un'immagine");
                // chattr +i makes the file immutable, so deleting it fails. The wait checks that
                // GetNextImage still returns within 5 seconds. The finally block clears the flag
                // again.
                System.Diagnostics.Process.Start("chattr", "+i " + folder + "bloccata.jpg").WaitForExit();
                try
                {
                    ArtistImageProvider locked = new ArtistImageProvider("Rossi");
                    Assert.True(System.Threading.Tasks.Task.Run(() => locked.GetNextImage()).Wait(5000));
                }
                finally
                {
                    System.Diagnostics.Process.Start("chattr", "-i " + folder + "bloccata.jpg").WaitForExit();
                }

                ArtistImageProvider none = new ArtistImageProvider("Nessuno");
                Assert.Equal(0, none.GetImageCount());
                Assert.Null(none.GetNextImage());
            }
        }

        [Fact]
        public void AlbumCoverIsFoundUnderTheMusicFolder()
        {
            using (TempLibrary library = new TempLibrary())
            {
                string covers = library.Root + "Resources" + Path.DirectorySeparatorChar + "Album" + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(covers);
                new Bitmap(40, 40).Save(covers + "Rossi - Disco.jpg", ImageFormat.Jpeg);

                AlbumImageProvider cover = new AlbumImageProvider("Rossi", "Disco");
                Assert.Equal(1, cover.GetImageCount());
                // The cover is 40x40; asked for 20x20, GetNextImage returns an image of exactly
                // that size.
                Assert.Equal(new Size(20, 20), cover.GetNextImage(new Size(20, 20)).Size);
                // Same artist but another album title, so no cover file matches.
                AlbumImageProvider missing = new AlbumImageProvider("Rossi", "Altro");
                Assert.Equal(0, missing.GetImageCount());
                Assert.Null(missing.GetNextImage());
            }
        }
    }
}
