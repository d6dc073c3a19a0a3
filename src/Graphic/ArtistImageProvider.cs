/*
 * Shows random photos of an artist, taken from a Photos folder under that artist's directory
 * beside the database file. GetNextImage loads a randomly chosen file other than the previous one.
 * An unreadable file is deleted and dropped from the list, and the draw repeats. The loaded
 * picture is copied into a Bitmap, and that copy stays owned in current until the next call
 * disposes it.
 */
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System;
using Zalvozo.MusicPlayer.Properties;
using Microsoft.WindowsAPICodePack.Shell;
using System.Drawing.Imaging;

namespace Zalvozo.MusicPlayer.Graphic
{
	class ArtistImageProvider : IImageProvider
	{
		protected string artist;
		private Image current;
		private int currentIndex;
		private List<string> images;
		private Random random;

		public ArtistImageProvider(string artist)
		{
			this.random = new Random((int)DateTime.Now.Ticks);
			this.artist = artist;
			this.images = ImageUtil.GetImagesFromDirectory(Path.GetDirectoryName(Settings.Default.DatabaseFilename) + Path.DirectorySeparatorChar + artist + Path.DirectorySeparatorChar + "Photos");
			// −1 means no image has been loaded yet, so DeleteCurrent does nothing.
			this.currentIndex = -1;
		}

		/// <summary>
		/// A file that cannot be deleted leaves the list all the same, so it is not offered, or
		/// retried by GetNextImage, again.
		/// </summary>
		private void Delete(int index)
		{
			try {
				File.Delete(images[index]);
			} catch {
			}
			images.RemoveAt(index);
		}

		public void DeleteCurrent()
		{
			if (currentIndex >= 0) {
				Delete(currentIndex);
			}
		}

		public Image GetCurrentImage()
		{
			return current;
		}

		public Image GetCurrentImage(Size bound)
		{
			if (current == null) {
				return current;
			}
			return ImageUtil.GetScaledImage(current, bound);
		}

		public string GetFilename()
		{
			// Needs at least one image; returns a path without loading the file.
			if(images.Count == 1)
				return images[0];
			return images[random.Next(0, images.Count)];
		}

		public int GetImageCount()
		{
			if (images != null) {
				return images.Count;
			}
			return 0;
		}

		public Image GetNextImage()
		{
			if (current != null) {
				current.Dispose();
				current = null;
				GC.Collect();
			}
			if ((images != null) && (images.Count > 0)) {
				int oldIndex = currentIndex;
				bool failed = true;
				while (failed && (images.Count > 0)) {
					if (images.Count == 1) {
						currentIndex = 0;
					} else {
						currentIndex = random.Next(0, images.Count);
						// With several files the draw repeats until it differs from the previous
						// index; with a single file, index 0 is reused.
						if (currentIndex == oldIndex) {
							continue;
						}
					}
					try {
						current = Image.FromFile(images[currentIndex]);
						failed = false;
					} catch {
						current = null;
						Delete(currentIndex);
						failed = true;
					}
				}
				if (current != null) {
					// Image.FromFile keeps the file open until it is disposed, so the copy
					// releases the file and Delete can remove it later.
					Bitmap image = new Bitmap(current);
					current.Dispose();
					current = null;
					GC.Collect();
					current = image;
				}
			}
			return current;
		}

		public Image GetNextImage(Size bound)
		{
			Image image = GetNextImage();
			if (image == null) {
				return image;
			}
			return ImageUtil.GetScaledImage(image, bound);
		}

		public string Artist
		{
			get {
				return artist;
			}
		}
	}
}
