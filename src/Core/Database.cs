using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.IO;
using DataBinders=Zalvozo.MusicPlayer.Core.DataBinders;
using DialogResult=System.Windows.Forms.DialogResult;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;
using System.Threading;
using System.ComponentModel;

namespace Zalvozo.MusicPlayer.Core
{
	/// <summary>
	/// Wrapper per il database e operazioni su esso
	/// </summary>
	/// 
	/// <responsibility>
	/// Gestire il collegamento al database, permettendo l'accesso in modo sicuro
	/// a thread e aggiungendo un livello di trasparenza per quanto riguarda dettagli 
	/// implementativi
	/// </responsibility>
	/// 
	/// <exception cref="SQLiteException">Potrebbe essere lanciata da alcuni metodi</exception>
	/// 
	/// <remarks>
	/// La creazione delle canzoni vengono effettuate da questa classe e citate ai vari elenchi
	/// </remarks>
	/// 
	internal class Database
	{
		
		private const string ERROR_MSG = "Errore durante operazione su database:\n";
		public static readonly string MUSIC_ROOT_DIR = "Music" + Path.DirectorySeparatorChar;
		
		private static SQLiteConnection connection = null;
		private static readonly object connectionLock = new object();
		
		/// <summary>
		/// Aggiunge un album alla manualmente
		/// </summary>
		/// <param name="name">Album da aggiungere</param>
		public static void AddAlbum(string name, string artist, string year)
		{
			// MAX over an empty table yields NULL, which GetInteger turns into -1, so the first
			// album gets id 0. The same rule applies to every "MAX(...) + 1" id in this class but
			// the songs'.
			int id = GetInteger("SELECT MAX(CodAlbum) FROM Albums") + 1;
			int artistId = -1;
			// An empty artist skips the lookup. Together with an unknown artist (-1), this leads
			// to the insert without CodArtist.
			if(artist != "") artistId=GetArtistId(artist);
			string query = "";
			if(artistId<0)
				query="INSERT INTO Albums (CodAlbum, Title, Years) VALUES (" + id.ToString() + ", '" + ToSqlString(name) + "', " + ToSqlYear(year)+");";
			else
				query="INSERT INTO Albums (CodAlbum, Title, Years, CodArtist) VALUES (" + id.ToString() + ", '" + ToSqlString(name) + "', " + ToSqlYear(year)+", " +artistId+ ");";
			ExecuteCommand(query);
		}
		
		/// <summary>
		/// Aggiunge un artista al database
		/// </summary>
		/// <param name="name">Nome dell'artista da aggiungere</param>
		/// <returns>
		/// Id dell'artista appena inserito
		/// </returns>
		public static int AddArtist(string name)
		{
			int id = GetInteger("SELECT MAX(CodArtist) FROM Artists") + 1;
			ExecuteCommand("INSERT INTO Artists (CodArtist, Name) VALUES (" + id.ToString() +" ,'" + ToSqlString(name) + "')");
			return id;
		}
		
		/// <summary>
		/// Aggiunge una playlist
		/// </summary>
		/// <param name="name">Nome della playlist da aggiungere</param>
		public static void AddPlaylist(string name)
		{
			int id = GetInteger("SELECT MAX(CodPlaylist) FROM Playlists") + 1;
			ExecuteCommand("INSERT INTO Playlists (CodPlaylist, Title) VALUES (" + id.ToString() + ", '" + ToSqlString(name) + "')");
		}
		
		/// <summary>
		/// Aggiunge una canzone al database
		/// </summary>
		/// <param name="song">Canzone da aggiungere</param>
		public static void AddSong(Song song)
		{
			// A song counts as already stored when title and artist both match via LIKE, ignoring
			// ASCII case. Replacing it puts the new file in place of the stored one: the row keeps
			// its id, listens, rating, albums and playlists, and takes the new file name.
			int storedId = GetId("SELECT Songs.CodSong AS ID FROM Artists INNER JOIN Songs ON Artists.CodArtist = Songs.CodArtist WHERE Songs.Title LIKE '" + Database.ToSqlString(song.Title) + "' AND Artists.Name LIKE '" + Database.ToSqlString(song.Artist) + "'");
			string stored = null;
			if (storedId >= 0)
			{
				if (Properties.Settings.Default.AutoReplace == false)
				{
					//c'è già una canzone nel database simile
					if (MessageBox.Show("In archivio è già presente la canzone " + song.ToString() + "!\nSostituire la versione in archivio?", "Taldalor Music Player", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						return;
					}
				}
				stored = Properties.Settings.Default.MusicFolder + GetString("SELECT Filename FROM Songs WHERE CodSong = " + storedId.ToString());
				// The stored file itself, synchronised again, is already in place.
				if (string.Equals(Path.GetFullPath(stored), Path.GetFullPath(song.Filename), StringComparison.OrdinalIgnoreCase))
					return;
			}
			string musicRoot = Properties.Settings.Default.MusicFolder + Database.MUSIC_ROOT_DIR;
			string savepath = musicRoot + song.Artist;
			// The artist name becomes a folder name, so it is checked before any directory is
			// created.
			if (!IsInsideFolder(savepath, musicRoot))
				throw new ArgumentException("Nome artista non valido per il percorso: " + song.Artist);
			if (!System.IO.Directory.Exists(savepath)) System.IO.Directory.CreateDirectory(savepath);
			savepath = savepath + Path.DirectorySeparatorChar + DataBinders.FileSystemBinder.GetWellFormedFilename(song);
			// The file name comes from song tags and is checked again after it is joined to
			// the folder.
			if (!IsInsideFolder(savepath, musicRoot))
				throw new ArgumentException("Nome file non valido per il percorso: " + savepath);
			// la versione in archivio lascia il posto a quella nuova
			if (stored != null && File.Exists(stored))
			{
				File.SetAttributes(stored, FileAttributes.Normal);
				File.Delete(stored);
			}
			// The move happens before the insert because the row records the new location.
			System.IO.File.Move(song.Filename, savepath);
			// set the path in read-only
			File.SetAttributes(savepath, FileAttributes.ReadOnly);
			// Later steps, including the relative filename below, read the moved path.
			song.Filename = savepath;
			
			if (storedId >= 0)
			{
				song.DbId = storedId;
				SQLiteCommand command = new SQLiteCommand("UPDATE Songs SET Filename = @filename WHERE CodSong = @id", Connection);
				command.Parameters.AddWithValue("@filename", GetArchiveFilename(song.Filename));
				command.Parameters.AddWithValue("@id", storedId);
				command.ExecuteNonQuery();
				return;
			}
			
			// The new id is also written back to the song. This lets AddToAlbum and
			// AddToPlaylist, which need DbId > 0, use it right away; so song ids start at 1, as
			// DbId 0 means a song not stored.
			int id = Math.Max(1, GetInteger("SELECT MAX(CodSong) FROM Songs") + 1);
			song.DbId = id;
			int artistId = GetOrAddArtistId(song.Artist);
			
			int genre = TagLib.Genres.AudioToIndex(song.Genre);
			string filename = GetArchiveFilename(song.Filename);
			
			// The date is stored as text in the current culture's format and read back as a
			// string. The file name is only quoted: it is a path, not a name searched with LIKE.
			song.Date = DateTime.Now.ToString();
			string query = "INSERT INTO Songs (CodSong, Title, CodArtist, CodGenre, Filename, StoreDate, Comment) VALUES (" + id.ToString() + ", '" + Database.ToSqlString(song.Title) + "', " + artistId.ToString() + ", " + genre.ToString() + ", '" + filename.Replace("'", "''") + "', '" + Database.ToSqlString(song.Date) + "', '" + Database.ToSqlString(song.Comment) + "')";
			Database.ExecuteCommand(query);
		}
		
		
		/// <summary>
		/// Ritorna l'id dell'artista, aggiungendolo all'archivio se non è presente
		/// </summary>
		public static int GetOrAddArtistId(string name)
		{
			int artistId = GetArtistId(name);
			if (artistId < 0)
			{
				//artista non presente...lo aggiungo
				artistId = Database.AddArtist(name);
			}
			return artistId;
		}
		
		/// <summary>
		/// Ritorna il nome del file come lo salva l'archivio
		/// </summary>
		public static string GetArchiveFilename(string filename)
		{
			// Paths under MusicFolder are stored relative to it, and GetSongs prepends
			// MusicFolder again. With MusicFolder "D:\Lib\" and file "D:\Lib\Music\A\t.mp3",
			// the row holds "Music\A\t.mp3".
			if (filename.IndexOf(Properties.Settings.Default.MusicFolder) == 0)
			{
				//il nome contiene il percorso della cartella di musica
				return filename.Substring(Properties.Settings.Default.MusicFolder.Length);
			}
			return filename;
		}
		
		/// <summary>
		/// Verifica che il percorso indicato si trovi all'interno della cartella specificata
		/// </summary>
		private static bool IsInsideFolder(string path, string folder)
		{
			// The separator is appended after trimming so that a sibling folder sharing the prefix
			// does not match: with root "C:\M\Music\", the path "C:\M\MusicOld\x" fails.
			// GetFullPath resolves ".." first, so an artist like "..\x" lands outside the root and
			// is rejected.
			string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string full = Path.GetFullPath(path);
			// The comparison ignores case to match Windows file system paths.
			return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}
		
		/// <summary>
		/// Aggiunge la canzone corrente all'album specificato
		/// </summary>
		/// <param name="album">Album a cui aggiungere la canzone corrente</param>
		public static void AddToAlbum(string album, Song song)
		{
			//la canzone deve essere già in archivio
			if (song.DbId > 0)
			{
				//ricavo l'id dell'album
				int albumId = GetAlbumId(album);
				
				//controllo che l'album sia presente nel database
				if (albumId >= 0)
				{
					int position;
					// -1 means the song has no ordinal in this album yet. A song is added to an
					// album only once.
					if (GetInteger("SELECT Ordinal FROM TrackNumber WHERE (CodAlbum = " + albumId.ToString() + ") AND (CodSong = " + song.DbId + ")") < 0)
					{
						//controllo se la canzone non sia già presente nell'album
						//determino la posizione
						position = GetInteger("SELECT MAX(Ordinal) FROM TrackNumber WHERE CodAlbum = " + albumId.ToString()) + 1;
						//aggiungo
						Database.ExecuteCommand("INSERT INTO TrackNumber (CodAlbum, CodSong, Ordinal) VALUES (" + albumId.ToString() + ", " + song.DbId.ToString() + ", " + position.ToString() + ")");
					}
				}
			}
		}
		
		/// <summary>
		/// Aggiunge una canzone alla playlist specificata
		/// </summary>
		/// <param name="playlist">Playlist a cui aggiungere la canzone corrente</param>
		public static void AddToPlaylist(string playlist, Song song)
		{
			//la canzone deve essere già in archivio
			if (song.DbId > 0)
			{
				//ricavo l'id della playlist
				int playlistId = GetPlaylistId(playlist);
				
				//controllo che la playlist sia presente nel database
				if (playlistId >= 0)
				{
					//determino la posizione
					int position = GetInteger("SELECT MAX(Ordinal) FROM PlayNumber WHERE CodPlaylist = " + playlistId.ToString()) + 1;
					
					//aggiungo
					Database.ExecuteCommand("INSERT INTO PlayNumber (CodPlaylist, CodSong, Ordinal) VALUES (" + playlistId.ToString() + ", " + song.DbId.ToString() + ", " + position.ToString() + ")");
				}
			}
		}
		
		
		/// <summary>
		/// Cancella un'intero album da database e dati raggruppati
		/// </summary>
		/// <param name="album">Nome dell'album</param>
		public static void DeleteAlbum(string album)
		{
			//ricavo l'id dell'album
			int albumId = GetAlbumId(album);
			
			//controllo che l'album sia presente nel database
			if (albumId >= 0)
			{
				//cancello tutte le canzoni
				Database.ExecuteCommand("DELETE FROM TrackNumber WHERE TrackNumber.CodAlbum = " + albumId.ToString());
				
				// The TrackNumber rows are removed first, so no track row is left pointing at a
				// missing album.
				Database.ExecuteCommand("DELETE FROM Albums WHERE Albums.CodAlbum = " + albumId.ToString());
			}
		}
		
		/// <summary>
		/// Cancella un'intera playlist da database e dati raggruppati
		/// </summary>
		/// <param name="name">Nome della playlist</param>
		public static void DeletePlaylist(string name)
		{
			//ricavo l'id della playlist
			int playlistId = GetPlaylistId(name);
			
			//controllo che la playlist sia presente nel database
			if (playlistId >= 0)
			{
				//cancello tutte le canzoni
				Database.ExecuteCommand("DELETE FROM PlayNumber WHERE PlayNumber.CodPlaylist = " + playlistId.ToString());
				
				//cancello la playlist
				Database.ExecuteCommand("DELETE FROM Playlists WHERE Playlists.CodPlaylist = " + playlistId.ToString());
			}
		}
		
		/// <summary>
		/// Distrugge la connessione a database e tutte le risorse allocate da esso
		/// </summary>
		public static void Destroy()
		{
			// Setting connection to null makes the next use of Connection open a new one.
			if (connection != null)
			{
				connection.Close();
				connection.Dispose();
				connection = null;
			}
		}

		/// <summary>
		/// Esegue il comando passato come stringa sql
		/// </summary>
		/// <param name="query">Stringa sql da eseguire</param>
		/// <returns>
		/// true se almeno una riga è stata aggiornata
		/// </returns>
		public static bool ExecuteCommand(string query)
		{
			// Every command uses the shared connection from Connection, which opens it on first
			// use.
			SQLiteCommand command = new SQLiteCommand(query, Connection);
			return (command.ExecuteNonQuery() != 0);
		}
		
		/// <summary>
		/// Ritorna il numero di album presenti nell'archivio
		/// </summary>
		public static int GetAlbumCount()
		{
			return Database.GetInteger("SELECT COUNT(*) FROM Albums");
		}
				
		/// <summary>
		/// Ritorna l'Id dell'album specificato
		/// </summary>
		/// <param name="name">Album di cui ricercare l'id</param>
		/// <returns>
		/// L'id dell'album specificato o -1 in caso in l'album non esista
		/// </returns>
		public static int GetAlbumId(string name)
		{
			//ottengo i campi dello stinrg
			// The name is expected as "Title (Artist)" and is split at its last "(", since a title
			// may hold parentheses of its own: "Live (1991) (Queen)" gives fields "Live (1991) " and
			// "Queen", which are trimmed below. A name without "(" names no album.
			int open=name.LastIndexOf('(');
			if(open<0)return -1;
			string[] fields={name.Substring(0, open), name.Substring(open + 1).Replace(")", "")};
			return GetId("SELECT l.CodAlbum FROM Albums l INNER JOIN Artists a ON (l.CodArtist = a.CodArtist) WHERE l.Title LIKE '" + Database.ToSqlString(fields[0].Trim()) + "' AND a.Name LIKE '" + Database.ToSqlString(fields[1].Trim()) + "'");
		}
		
		/// <summary>
		/// Ritorna l'elenco di album in cui è presente la canzone
		/// </summary>
		/// <param name="song">Traccia del database</param>
		public static string[] GetAlbumsContains(Song song)
		{
			// A song without a positive DbId has no album links, so the result is null instead of
			// an empty array.
			if(song.DbId<=0)return null;
			return Database.GetStringList("SELECT DISTINCT Albums.Title FROM Albums INNER JOIN TrackNumber ON (Albums.CodAlbum = TrackNumber.CodAlbum) WHERE TrackNumber.CodSong = " + song.DbId.ToString() + " ORDER BY Albums.Title");
		}
				
		/// <summary>
		/// Ritorna il nome dell'artista specificato
		/// </summary>
		/// <param name="cod">Codice dell'artista</param>
		public static string GetArtist(int cod)
		{
			return Database.GetString("SELECT Name FROM Artists WHERE CodArtist = " + cod.ToString());
		}
		
		/// <summary>
		/// Ritorna il numero di artisti disponibili
		/// </summary>
		public static int GetArtistCount()
		{
			return Database.GetInteger("SELECT COUNT(CodArtist) FROM Artists");
		}
		
		/// <summary>
		/// Ritorna l'id di un artista specofico
		/// </summary>
		/// <param name="name">Nome dell'artista da ricercare</param>
		/// <returns>
		/// L'id dell'istanza specificata o -1 ne caso non sia presente nel database
		/// </returns>
		public static int GetArtistId(string name)
		{
			// SQLite LIKE ignores ASCII case only, so the name is compared as it is: "rossi" finds
			// "Rossi", and "Niccolò" finds "Niccolò", which its upper case would miss.
			return Database.GetId("SELECT CodArtist FROM Artists WHERE Name LIKE '" + Database.ToSqlString(name) + "'");
		}
		
		/// <summary>
		/// Ritorna l'elenco di artisti presenti nel database ordinato per nome
		/// </summary>
		public static string[] GetArtists()
		{
			// Only ids above 0 are listed, so an artist with CodArtist 0 never appears here.
			return Database.GetStringList("SELECT Name FROM Artists WHERE CodArtist > 0 ORDER BY Name");
		}
		
		/// <summary>
		/// Ritorna la media delle canzoni ascoltate
		/// </summary>
		public static int GetAvgListenCount()
		{
			// AVG returns a real, and Convert.ToInt32 rounds it to the nearest integer, with
			// halves going to even: 2.5 gives 2 and 3.5 gives 4. An empty Songs table yields NULL,
			// so the result is -1.
			return Database.GetInteger("SELECT AVG(ListenCount) FROM Songs");
		}
				
		/// <summary>
		/// Ritorna un id sulla base della query passata
		/// </summary>
		/// <param name="query">Query da eseguire</param>
		/// <returns>
		/// -1 in caso di errore, altrimenti l'id indicato
		/// </returns>
		public static int GetId(string query)
		{
			// This inherits GetInteger's -1 for a missing row, and callers test ids with ">= 0".
			return GetInteger(query);
		}
		
		/// <summary>
		/// Ritorna l'elenco di id dati in ingresso
		/// </summary>
		/// <param name="query">Query sql</param>
		public static int[] GetIds(string query)
		{
			return GetIntegerList(query);
		}
		
		/// <summary>
		/// Ritorna un intero in base alla query passata
		/// </summary>
		/// <param name="query">Query da eseguire</param>
		public static int GetInteger(string query)
		{
			object ret=new SQLiteCommand(query, Connection).ExecuteScalar();
			// ExecuteScalar returns null when there is no row. A NULL cell comes back as DBNull,
			// which Convert.ToInt32 rejects, so the catch returns -1. Callers therefore read -1 as
			// "no row, NULL or not numeric".
			if(ret==null)return -1;
			try
			{
				return Convert.ToInt32(ret);
			}catch
			{
				return -1;
			}
		}
					
		/// <summary>
		/// Ritorna l'elenco di interi presenti nel database sulla base della query passata
		/// </summary>
		/// <param name="query">Query da cui ritornare l'array di interi</param>
		/// <returns>
		/// Array di interi presenti nel database
		/// </returns>
		public static int[] GetIntegerList(string query)
		{
			SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, Connection);
			DataTable dataTable = new DataTable();
			adapter.Fill(dataTable);
			int[] integers = new int[dataTable.Rows.Count];
			
			for (int count = 0; count <= integers.Length - 1; count++)
			{
				// Only the first column is read. A NULL cell makes Convert.ToInt32 throw.
				integers[count] = Convert.ToInt32(dataTable.Rows[count].ItemArray[0]);
			}
			
			return integers;
		}
		
		
		/// <summary>
		/// Ritorna il numero di playlist presenti nell'archivio
		/// </summary>
		public static int GetPlaylistCount()
		{
			return Database.GetInteger("SELECT COUNT(*) FROM Playlists");
		}
				
		/// <summary>
		/// Ritorna l'Id della playlist specificata
		/// </summary>
		/// <param name="name">Playlist di cui ricercare l'id</param>
		/// <returns>
		/// L'id della playlist specificata o -1 in caso in la playlist non esista
		/// </returns>
		public static int GetPlaylistId(string name)
		{
			return GetId("SELECT CodPlaylist FROM Playlists WHERE Title = '" + ToSqlString(name) + "'");
		}
		
		/// <summary>
		/// Ritorna l'elenco di playlists in cui è presente la canzone
		/// </summary>
		/// <param name="song">Traccia del database</param>
		/// <returns></returns>
		public static string[] GetPlaylistsContains(Song song)
		{
			// Like GetAlbumsContains, this returns null for a song not yet stored.
			if(song.DbId<=0)return null;
			return Database.GetStringList("SELECT DISTINCT Playlists.Title FROM Playlists INNER JOIN PlayNumber ON (Playlists.CodPlaylist = PlayNumber.CodPlaylist) WHERE PlayNumber.CodSong = " + song.DbId.ToString() + " ORDER BY Playlists.Title");
		}
		
		/// <summary>
		/// Ritorna il numero di canzoni presenti nel database
		/// </summary>
		public static int GetSongCount()
		{
			return GetInteger("SELECT COUNT(s.CodSong) FROM Songs s");
		}
		
		/// <summary>
		/// Ritorna l'elenco di identificativi delle canzoni salvate all'interno del database
		/// </summary>
		public static int[] GetSongIds()
		{
			return Database.GetIds("SELECT s.CodSong FROM Songs s");
		}
				
		/// <summary>
		/// Ritorna un'elenco di canzoni dato in ingresso una query
		/// </summary>
		/// <param name="query">Query da cui si vuole ottenere i risultati</param>
		public static List<Song> GetSongs(string query)
		{
			List<Song> ret=new List<Song>();
			//eseguo
			SQLiteCommand command = new SQLiteCommand(query, Connection);
			SQLiteDataReader reader = command.ExecuteReader();
			//ottengo l'elenco della canzoni
			while(reader.Read()){
				// The query must return columns in this order: 0 id, 1 title, 2 artist, 3 relative
				// filename, 4 genre, 5 comment, 6 videoclip, 7 album, 8 year, 9 track number, 10
				// preference (byte), 11 date, 12 listen count. Columns 0 to 3 must not be NULL.
				Song song = new Song(Properties.Settings.Default.MusicFolder + reader.GetString(3));
				song.DbId=reader.GetInt32(0);
				song.Artist=reader.GetString(2);
				song.Title=reader.GetString(1);
				if(!reader.IsDBNull(4))
					song.Genre= reader.GetString(4);
				if(!reader.IsDBNull(7))
					song.Album= reader.GetValue(7).ToString();
				if(!reader.IsDBNull(8))
					song.Year=reader.GetValue(8).ToString();
				if(!reader.IsDBNull(9))
					song.Tracknumber=reader.GetValue(9).ToString();
				if(!reader.IsDBNull(5))
					song.Comment=reader.GetValue(5).ToString();
				if(!reader.IsDBNull(6))
					song.Videoclip=reader.GetValue(6).ToString();
				if(!reader.IsDBNull(10))
					song.Preference=reader.GetByte(10);
				if(!reader.IsDBNull(11))
					song.Date=reader.GetValue(11).ToString();
				if(!reader.IsDBNull(12))
					song.ListenCount=reader.GetInt32(12);
				ret.Add(song);
			}
			reader.Close();
			return ret;
		}
		
		/// <summary>
		/// Ritorna un'elenco di canzoni dato in ingresso una query
		/// </summary>
		/// <param name="query">Query da cui si vuole ottenere i risultati</param>
		/// <param name="songlist">Elenco in cui inserire le canzoni</param>
		/// <param name="parameters">Valori dei parametri della query</param>
		public static void GetSongsFromQuery(string query, SongList songlist, params SQLiteParameter[] parameters)
		{
			// The priority is raised only while rows are read, and is set back to Normal after the
			// reader closes.
			Thread.CurrentThread.Priority = ThreadPriority.Highest;
			//eseguo
			SQLiteCommand command = new SQLiteCommand(query, Connection);
			command.Parameters.AddRange(parameters);
			SQLiteDataReader reader = command.ExecuteReader();
			//ottengo l'elenco della canzoni
			while(reader.Read()){
				Song song = new Song(Properties.Settings.Default.MusicFolder + reader.GetString(3));
				song.DbId=reader.GetInt32(0);
				song.Artist=reader.GetString(2);
				song.Title=reader.GetString(1);
				if(!reader.IsDBNull(4))
									song.Genre= reader.GetString(4);
				if(!reader.IsDBNull(7))
					song.Album= reader.GetValue(7).ToString();
				if(!reader.IsDBNull(8))
					song.Year=reader.GetValue(8).ToString();
				if(!reader.IsDBNull(9))
					song.Tracknumber=reader.GetValue(9).ToString();
				if(!reader.IsDBNull(5))
					song.Comment=reader.GetValue(5).ToString();
				if(!reader.IsDBNull(6))
					song.Videoclip=reader.GetValue(6).ToString();
				if(!reader.IsDBNull(10))
					song.Preference=reader.GetByte(10);
				if(!reader.IsDBNull(11))
					song.Date=reader.GetValue(11).ToString();
				if(!reader.IsDBNull(12))
					song.ListenCount=reader.GetInt32(12);
				// The song is added to the list before StartLoad is called on it.
				songlist.Add(song);
				song.StartLoad();
			}
			reader.Close();
			Thread.CurrentThread.Priority = ThreadPriority.Normal;
		}
		
		
		/// <summary>
		/// Ritorna una stringa in base alla query passata
		/// </summary>
		/// <param name="query">Query da eseguire</param>
		public static string GetString(string query)
		{
			object ret=new SQLiteCommand(query, Connection).ExecuteScalar();
			if(ret==null)return "";
			try
			{
				// A non-string scalar, such as a number, fails the cast and yields "" just like a
				// missing row.
				return (string)ret;
			}catch
			{
				return "";
			}
		}
		
		/// <summary>
		/// Ritorna l'elenco di stringe presenti nel database sulla base della query passata
		/// </summary>
		/// <param name="query">Query da cui ritornare l'array di stringhe</param>
		/// <returns>
		/// Array di stringe presenti nel database
		/// </returns>
		public static string[] GetStringList(string query)
		{
			DataTable dataTable = GetTable(query);
			string[] strings = new string[dataTable.Rows.Count];
			
			for (int count = 0; count <= strings.Length - 1; count++)
			{
				// NULL cells leave that array entry null, so the array length always equals the
				// row count.
				if (!dataTable.Rows[count].IsNull(0))
				{
					strings[count] = Convert.ToString(dataTable.Rows[count].ItemArray[0]);
				}
			}
			
			return strings;
		}
		
		/// <summary>
		/// Ritorna la tabella sulla base della query richiesta
		/// </summary>
		public static DataTable GetTable(string query)
		{
			SQLiteDataAdapter adapter = new SQLiteDataAdapter(query, Connection);
			DataTable dataTable = new DataTable();
			adapter.Fill(dataTable);
			return dataTable;
		}
		
		/// <summary>
		/// Ritorna la somma delle canzoni ascoltate
		/// </summary>
		public static int GetTotListenCount()
		{
			// SUM over no rows is NULL, so an empty table gives -1, not 0.
			return Database.GetInteger("SELECT SUM(ListenCount) FROM Songs");
		}
		
		/// <summary>
		/// Apre la connessione col database sqlite
		/// </summary>
		private static void OpenConnection()
		{
			bool create = !File.Exists(Properties.Settings.Default.DatabaseFilename);
			connection = new SQLiteConnection("Version=3; Data Source=" + Properties.Settings.Default.DatabaseFilename + ";");
			connection.Open();
			if (create)
				CreateTables();
		}
		
		/// <summary>
		/// Crea le tabelle di un archivio nuovo e vi inserisce i generi di TagLib; un genere ripetuto
		/// nell'elenco di TagLib resta all'indice della sua prima comparsa
		/// </summary>
		private static void CreateTables()
		{
			using (StreamReader schema = new StreamReader(typeof(Database).Assembly.GetManifestResourceStream("Zalvozo.MusicPlayer.Core.Database.sql")))
				new SQLiteCommand(schema.ReadToEnd(), connection).ExecuteNonQuery();
			using (SQLiteTransaction transaction = connection.BeginTransaction())
			{
				SQLiteCommand command = new SQLiteCommand("INSERT OR IGNORE INTO Genres (CodGenre, Genre) VALUES (@cod, @genre)", connection, transaction);
				foreach (string genre in TagLib.Genres.Audio)
				{
					command.Parameters.Clear();
					command.Parameters.AddWithValue("@cod", (int)TagLib.Genres.AudioToIndex(genre));
					command.Parameters.AddWithValue("@genre", genre);
					command.ExecuteNonQuery();
				}
				transaction.Commit();
			}
		}
		
		/// <summary>
		/// Impedisce problemi durante le query eliminando caratteri poco graditi
		/// </summary>
		/// <param name="s">Stringa da elaborare</param>
		/// <returns>
		/// Stringa pronta per l'uso a database
		/// </returns>
		public static string ToSqlString(string s)
		{
			// Single quotes are doubled for SQL literals. % and _ are removed because lookups use
			// LIKE, where they act as wildcards. Names are stored with the same removal, so stored
			// and searched values stay consistent.
			return s.Replace("'", "''").Replace("%", "").Replace("_", "");
		}
		
		/// <summary>
		/// Converte l'anno in un valore numerico sicuro per la query
		/// </summary>
		/// <param name="year">Anno da elaborare</param>
		/// <returns>
		/// L'anno come numero o NULL se non è un numero valido
		/// </returns>
		private static string ToSqlYear(string year)
		{
			int value;
			// Only a whole number is written into the query. Anything else, including an empty
			// year, becomes SQL NULL.
			if (int.TryParse(year, out value)) return value.ToString();
			return "NULL";
		}
		
		/// <summary>
		/// Aggiorna un album nel database esistente
		/// </summary>
		/// <param name="album">Album originale</param>
		/// <param name="name">Name del nuovo album se l'operazione ha successo</param>
		public static void UpdateAlbum(string album, string name, string artist, string year)
		{
			//ricavo gli id
			int albumId = GetAlbumId(album);
			
			//controllo che sia presente
			if (albumId >= 0)
			{
				// An artist not yet in the archive is added, so GetAlbumId still finds the album.
				int artistId = GetOrAddArtistId(artist);
				Database.ExecuteCommand("UPDATE Albums SET Title = '" + Database.ToSqlString(name) + "', CodArtist = " + artistId.ToString() + ", Years = " + ToSqlYear(year) + " WHERE CodAlbum = " + albumId.ToString());
			}
		}
		
		/// <summary>
		/// Aggiorna un playlist nel database esistente
		/// </summary>
		/// <param name="playlist">Playlist originale</param>
		/// <param name="newName">Name del nuovo playlist se l'operazione ha successo</param>
		public static void UpdatePlaylist(string playlist, string newName)
		{
			//ricavo gli id
			int playlistId = GetPlaylistId(playlist);
			
			//controllo che sia presente
			if (playlistId >= 0)
			{
				Database.ExecuteCommand("UPDATE Playlists SET Title = '" + Database.ToSqlString(newName) + "' WHERE Playlists.CodPlaylist = " + playlistId.ToString());
			}
		}
				
		
		/// <summary>
		/// Ritorna la connessione a database.
		/// </summary>
		/// <remarks>
		/// Questo attributo rappresenta l'accesso thread-safe alla connessione.
		/// </remarks>
		public static SQLiteConnection Connection{
			get{
				//thread-safe
				lock (connectionLock)
				{
					//se la connessione non è presente la apro
					if (connection == null)
					{
						// If opening fails, only a warning is shown and this getter returns the
						// connection unopened.
						try
						{
							OpenConnection();
						}catch
						{
							Notifier.NotifyWarning("Impossibile connettersi al database musicale:\n"+Properties.Settings.Default.DatabaseFilename);
						}
						
					}
					
					//se la connessione risulta chiusa la riapro
					else if (connection.State != ConnectionState.Open)
					{
						connection.Open();
					}
				}
				return connection;
			}
		}
	}
}
