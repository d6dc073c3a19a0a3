/*
 * Builds lists of display strings, icons and icon flags for a browser list, and fills them on a
 * worker thread. StartList runs List on that thread, and List raises ItemExtracted after each
 * entry it adds. AlbumExtractor reads every album with its artist and year, finds a 44×44 cover
 * for each, and keeps the covers and two text lines per album in extra lists. Fill loads one
 * album's songs into the song list in track order. GetDatabaseAlbums serves a static album-name
 * array shared by all instances, which Reload refreshes.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using Zalvozo.MusicPlayer.Graphic;
using Zalvozo.MusicPlayer.Core.ListBinders;
using Zalvozo.MusicPlayer.Properties;
using System.Drawing;
using Zalvozo.MusicPlayer.Forms;
using System;
using System.Data;

namespace Zalvozo.MusicPlayer.Core.Extractors
{
	/// <summary>
	/// items, icons and supportIcons stay parallel: each Add helper appends to all three and
	/// ClearItems empties all three, so one index addresses the same entry in each.
	/// </summary>
	abstract class DatabaseExtractor : Extractor
	{
		protected List<Image> icons;
		protected List<string> items;
		protected List<bool> supportIcons;
		private ItemExtractedEvent itemExtracted;

		public DatabaseExtractor(SongList songList) : base(songList)
		{
			items = new List<string>();
			supportIcons = new List<bool>();
			icons = new List<Image>();
		}

		public event ItemExtractedEvent ItemExtracted
		{
			add
			{
				itemExtracted += value;
			}
			remove
			{
				itemExtracted -= value;
			}
		}

		protected void AddImageItem(string value, Image image)
		{
			items.Add(value);
			icons.Add(image);
			supportIcons.Add(true);
		}

		/// <summary>
		/// A text entry stores null and false so the indexes of the three lists stay aligned.
		/// </summary>
		protected void AddTextItem(string value)
		{
			items.Add(value);
			icons.Add(null);
			supportIcons.Add(false);
		}

		/// <summary>
		/// Worker entry for StartList; an exception from List is caught and dropped here, so the
		/// thread just ends.
		/// </summary>
		private void AsyncList()
		{
			try {
				List();
			} catch {
			}
		}

		protected virtual void ClearItems()
		{
			items.Clear();
			supportIcons.Clear();
			icons.Clear();
		}

		/// <summary>
		/// After this, the lists are null, so Items, GetIcon, SupportsIcon and the Add helpers can
		/// no longer be used.
		/// </summary>
		public void Dispose()
		{
			ClearItems();
			items = null;
			supportIcons = null;
			icons = null;
			itemExtracted = null;
		}

		public Image GetIcon(int index)
		{
			return icons[index];
		}

		public abstract void List();

		/// <summary>
		/// When List runs through StartList, handlers run on that worker thread rather than the UI
		/// thread.
		/// </summary>
		protected void NotifyChanged()
		{
			if (itemExtracted != null) {
				itemExtracted(this);
			}
		}

		/// <summary>
		/// Returns at once; the results arrive through ItemExtracted while List adds entries.
		/// </summary>
		public void StartList()
		{
			new Thread(AsyncList).Start();
		}

		public bool SupportsIcon(int index)
		{
			return supportIcons[index];
		}

		// Proprietà

		public List<string> Items { 
			get {
				return items;
			}
		}
	}

	class AlbumExtractor : DatabaseExtractor
	{
		/// <summary>
		/// Each entry is { title, "artist (year)" }, for example { "Blue", "Joni (1971)" }, at the
		/// same index as its item.
		/// </summary>
		protected List<string[]> albumData;
		/// <summary>
		/// Static cache shared by all instances: GetDatabaseAlbums fills it on its first call and
		/// Reload replaces it.
		/// </summary>
		private static string[] albumList;
		protected List<Image> images;

		public AlbumExtractor(SongList songList)
			: base(songList)
		{
			albumData = new List<string[]>();
			images = new List<Image>();
		}

		protected void AddAlbumItem(string title, string artist, string year)
		{
			AlbumImageProvider imageProvider = new AlbumImageProvider(artist, title);
			Image image = imageProvider.GetNextImage(new Size(44, 44));
			// Keeps the cover, or Resources.cd when the provider finds no image; the list icon
			// itself is always Resources.album.
			images.Add((image != null) ? image : Resources.cd);
			albumData.Add(new string[] {
				title,
				artist + " (" + year + ")"
			});
			AddImageItem(title + " (" + artist + ")", Resources.album);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			images.Clear();
			albumData.Clear();
		}

		public override void Fill(object filter)
		{
			// filter must be an album title string; the binder is set before the list is cleared
			// and refilled in t.Ordinal order.
			string title = (string)filter;
			int albumId = Database.GetAlbumId(title);
			songList.ListBinder = new AlbumBinder(albumId);
			string query = "SELECT s.CodSong, s.Title, a.Name, s.Filename " +
					" FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist " +
					" INNER JOIN TrackNumber t ON s.CodSong = t.CodSong" +
					" WHERE t.CodAlbum = " + albumId.ToString() +
					" ORDER BY t.Ordinal";
			songList.Clear();
			Database.GetSongsFromQuery(query, songList);
		}

		public string[] GetAlbumData(int index)
		{
			return albumData[index];
		}

		public static string[] GetDatabaseAlbums()
		{
			if (albumList == null) {
				Reload();
			}
			return albumList;
		}

		public Image GetImage(int index)
		{
			return images[index];
		}

		public override void List()
		{
			ClearItems();
			try {
				DataTable dt = Database.GetTable("SELECT l.Title, a.Name, l.Years " +
					" FROM Albums l " +
					" INNER JOIN Artists a ON (l.CodArtist = a.CodArtist)" +
					" ORDER BY l.Title");
				for (int i = 0; i < dt.Rows.Count; i++) {
					// Convert.ToString turns a DBNull year into an empty string. An exception from
					// the query or a cast ends the loop, and the rows already added stay in place.
					AddAlbumItem((string)dt.Rows[i][0], (string)dt.Rows[i][1], Convert.ToString(dt.Rows[i][2]));
					NotifyChanged();
				}
			} catch {
			}
		}

		public static void Reload()
		{
			// Builds each name in the same "Title (Artist)" form that AddAlbumItem shows.
			albumList = Database.GetStringList("SELECT l.Title || ' (' || a.Name || ')' FROM Albums l INNER JOIN Artists a ON (l.CodArtist = a.CodArtist) ORDER BY l.Title");
		}
	}
}
