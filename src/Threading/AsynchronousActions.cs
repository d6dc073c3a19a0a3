using System.Threading;
using System.IO;
using System;
using Zalvozo.MusicPlayer.Core;
using System.Security.Cryptography;
using System.Collections.Generic;
using Zalvozo.MusicPlayer.Properties;

namespace Zalvozo.MusicPlayer.Threading
{
	/// <summary>
	/// Base for work run on its own thread: subclasses implement AsyncAction and report through
	/// NotifyStart, NotifyProgress and NotifyEnd. Handlers are raised on the worker thread, not the
	/// UI thread.
	/// </summary>
	abstract class AsynchronousProgressAction : IDisposable
	{
		protected bool enabled;
		private ActionEndedEvent eventActionEnded;
		private ActionProgressEvent eventActionProgress;
		private ActionStartEvent eventActionStart;
		protected string log = "";

		protected abstract void AsyncAction();

		public event ActionEndedEvent ActionEnded
		{
			add
			{
				eventActionEnded += value;
			}
			remove
			{
				eventActionEnded -= value;
			}
		}

		public event ActionProgressEvent ActionProgress
		{
			add
			{
				eventActionProgress += value;
			}
			remove
			{
				eventActionProgress -= value;
			}
		}

		public event ActionStartEvent ActionStart
		{
			add
			{
				eventActionStart += value;
			}
			remove
			{
				eventActionStart -= value;
			}
		}

		/// <summary>
		/// Clearing enabled lets a running loop that checks it stop at its next pass; the handlers
		/// are dropped so a late notification reaches no one.
		/// </summary>
		public void Dispose()
		{
			enabled = false;
			eventActionStart = null;
			eventActionProgress = null;
			eventActionEnded = null;
		}

		protected void Log(string message)
		{
			log = log + message + "\n";
		}

		/// <summary>
		/// The accumulated log is shown once at the end, and only when something was logged.
		/// </summary>
		protected void NotifyEnd()
		{
			if (log != "")
				Notifier.NotifyInfo(log);

			if (eventActionEnded != null)
				eventActionEnded(this);
		}

		protected void NotifyProgress(string currentAction, int progress)
		{
			if (eventActionProgress != null)
				eventActionProgress(this, new ActionProgressEventArgs(currentAction, progress));
		}

		protected void NotifyStart(string actionName)
		{
			if (eventActionStart != null)
				eventActionStart(this, new ActionStartEventArgs(actionName));
		}

		/// <summary>
		/// enabled is set before the thread starts so the first check inside AsyncAction already
		/// sees it true.
		/// </summary>
		public void Start()
		{
			enabled = true;
			new Thread(AsyncAction).Start();
		}

		public string Report
		{
			get {
				return log;
			}
		}
	}

	class AsynchronousSyncAction : AsynchronousProgressAction
	{
		private string folder;

		public AsynchronousSyncAction(string folder)
		{
			this.folder = folder;
		}

		/// <summary>
		/// Stores in the archive every .mp3 and .flac under the folder, with the tags read from the
		/// file; a song that AddSong refuses is logged and the others go on.
		/// </summary>
		protected override void AsyncAction()
		{
			NotifyStart("sincronizzazione");
			NotifyProgress("Avvio della sincronizzazione con la cartella " + folder, 0);
			List<string> files = new List<string>();
			files.AddRange(Directory.GetFiles(folder, "*.mp3", SearchOption.AllDirectories));
			files.AddRange(Directory.GetFiles(folder, "*.flac", SearchOption.AllDirectories));
			for (int i = 0; i < files.Count; i++) {
				if (!enabled) break;
				
				NotifyProgress("Archiviazione del file: " + Path.GetFileName(files[i]), (int)(i * 100.0 / files.Count));
				try {
					Song song = new Song(files[i]);
					song.Load();
					Database.AddSong(song);
				} catch (Exception ex) {
					Log("Impossibile archiviare il file " + Path.GetFileName(files[i]) + ": " + ex.Message);
				}
			}
			NotifyEnd();
		}
	}
	
	class AsynchronousCheckId3Action : AsynchronousProgressAction
	{
		protected override void AsyncAction()
		{
			NotifyStart("verifica files");
			NotifyProgress("Avvio della verifica sulla consistenza dei tag ID3", 0);
			// The right joins keep songs that have no album or track number, so Album, Year and
			// Tracknumber can arrive empty and are guarded below. Album ordinals start at 0, so the
			// track number is the ordinal plus one.
			List<Song> list = Database.GetSongs("SELECT Songs.CodSong AS Codice, Songs.Title AS Titolo, Artists.Name AS Artista, Songs.Filename AS Percorso, Genres.Genre AS Genere, Songs.Comment AS Commento, Songs.Videoclip AS Videoclip, Albums.Title AS Album, Albums.Years AS Anno, TrackNumber.Ordinal + 1 AS NumTrack, Songs.Preference AS Preferenza, Songs.StoreDate AS DbData, Songs.ListenCount AS Ascolti FROM Albums RIGHT JOIN (TrackNumber RIGHT JOIN (Genres INNER JOIN (Artists INNER JOIN Songs ON Artists.CodArtist = Songs.CodArtist) ON Genres.CodGenre = Songs.CodGenre) ON TrackNumber.CodSong = Songs.CodSong) ON Albums.CodAlbum = TrackNumber.CodAlbum ORDER BY Artists.Name, Songs.Title");
			int i = 0;
			foreach (Song song in list) {
				if (!enabled) break;
				
				// Percentage is taken before the increment, so it runs from 0 up to just under
				// 100; with 4 songs it reports 0, 25, 50, 75.
				NotifyProgress("Verifica della canzone: " + song.ToString(), (int)(i++ * 100.0 / list.Count));
				// The binder swallows tag errors, so a file that cannot be opened shows when TagLib
				// opens it.
				TagLib.File file;
				try {
					song.Load();
					file = TagLib.File.Create(song.Filename);
				} catch {
					Log("Impossibile accedere al file " + Path.GetFileName(song.Filename));
					continue;
				}
				// A song whose tags cannot be compared or written, such as a locked file, is logged
				// and the check goes on.
				try {
					// unchanged turns false as soon as any tag differs: the file must then be written.
					bool unchanged = true;
					if (file.Tag.Title != song.Title) {
						file.Tag.Title = song.Title;
						unchanged = false;
					}
					if (file.Tag.FirstPerformer != song.Artist) {
						file.Tag.Performers = new string[] {
							song.Artist
						};
						unchanged = false;
					}
					// A missing comment equals an empty one.
					if ((file.Tag.Comment ?? "") != song.Comment) {
						file.Tag.Comment = song.Comment;
						unchanged = false;
					}
					if ((song.Genre != "") && (file.Tag.FirstGenre != song.Genre)) {
						file.Tag.Genres = new string[] {
							song.Genre
						};
						unchanged = false;
					}
					if ((song.Album != "") && (file.Tag.Album != song.Album)) {
						file.Tag.Album = song.Album;
						unchanged = false;
					}
					if (song.Year != "") {
						if (file.Tag.Year.ToString() != song.Year) {
							file.Tag.Year = Convert.ToUInt32(song.Year);
							unchanged = false;
						}
					}
					if (song.Tracknumber != "") {
						if (file.Tag.Track.ToString() != song.Tracknumber) {
							file.Tag.Track = Convert.ToUInt32(song.Tracknumber);
							unchanged = false;
						}
					}
					// Embedded pictures are always stripped from the tag.
					if (file.Tag.Pictures.Length > 0) {
						file.Tag.Pictures = new TagLib.IPicture[0];
						unchanged = false;
					}
					if (!unchanged) {
						// The read-only flag set at the end of a previous pass would block the save,
						// so attributes are reset first.
						File.SetAttributes(song.Filename, FileAttributes.Normal);
						file.Save();
						Log("Aggiornato file " + Path.GetFileName(song.Filename));
					}
					// Every checked file is left read-only, whether or not it was written.
					File.SetAttributes(song.Filename, File.GetAttributes(song.Filename) | FileAttributes.ReadOnly);
				} catch (Exception ex) {
					Log("Impossibile aggiornare il file " + Path.GetFileName(song.Filename) + ": " + ex.Message);
				}
			}
			NotifyEnd();
		}
	}
}
