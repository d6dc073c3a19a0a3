using System;

using System.IO;
using TagLib;
using Zalvozo.MusicPlayer.Graphic;
using Zalvozo.MusicPlayer.Core.DataBinders;

namespace Zalvozo.MusicPlayer.Core {
	#region Tipi impostati
	/// <summary>
	/// Signatures of the events a Song raises through its Notify methods.
	/// </summary>
	public delegate void SongChangedEvent(Song song);
	public delegate void SongErrorEvent(Song song, Exception exception);
	public delegate void SongLoadedEvent(Song song);
	public delegate void SongUpdatedEvent(Song song);
	#endregion
	
	/// <summary>
	/// Rappresenta un file audio
	/// </summary>
	public class Song : ICloneable {
		
		#region Dati membro
		string album;
		string artist;
		ISongBinder binder;
		string comment;
		string date;
		int dbId;
		double duration;
		string filename;
		string genre;
		int listenCount;
		byte preference;
		string sampleRate;
		string title;
		string tracknumber;
		string year;
		string videoclip;
		
		//Attributi
		SongChangedEvent changed;
		SongErrorEvent error;
		SongLoadedEvent loaded;
		SongUpdatedEvent updated;
		#endregion
		
		#region Eventi
		
		public event SongChangedEvent Changed {
			add { changed += value; }
			remove { changed -= value; }
		}
		
		public event SongErrorEvent Error {
			add { error += value; }
			remove { error -= value; }
		}
		
		public event SongLoadedEvent Loaded {
			add { loaded += value; }
			remove { loaded -= value; }
		}
		
		public event SongUpdatedEvent Updated {
			add { updated += value; }
			remove { updated -= value; }
		}
		
		#endregion
		
		#region Costruttori
		/// <summary>
		/// Crea una nuova istanza di Song con attributi di default
		/// </summary>
		public Song() {
			title = "";
			artist = "";
			album = "";
			genre = "";
			tracknumber = "";
			year = "";
			comment = "";
			videoclip = "";
			date = "";
			
			// The default preference is 3 on the 0 to 5 scale. A new song starts bound to the file
			// system until DbId is set.
			preference = 3;					
			binder = FileSystemBinder.Create();
		}
		
		/// <summary>
		/// Crea una nuova istanza di Song con parametro nome del file
		/// </summary>
		/// <param name="filename">Nome del file</param>
		public Song(string filename) : this() {
			this.filename = filename;
		}
		#endregion
		
		#region Metodi
		/// <summary>
		/// Restituisce una copia dell'istanza
		/// </summary>		
		public object Clone() {
			// Filename and DbId are not copied by CopyTo. Setting DbId here also picks the binder
			// for the copy.
			Song copy = new Song();
			copy.Filename = Filename;
			copy.DbId = DbId;
			
			//Effettua la copia membro a membro
			CopyTo(copy);
			return copy;
		}
		
		
		/// <summary>
		/// Copia la canzone nel contenitore specificato
		/// </summary>
		/// <param name="target">Canzone di destinazione</param>
		public void CopyTo(Song target) {
			// Copies tags and statistics only. Filename, DbId and the binder of the target stay as
			// they are.
			target.Album = this.Album;
			target.Year = this.Year;
			target.Artist = this.Artist;
			target.Comment = this.Comment;
			target.Duration = this.Duration;
			target.Genre = this.Genre;
			target.SampleRate = this.SampleRate;
			target.Title = this.Title;
			target.Tracknumber = this.Tracknumber;
			target.Date = this.Date;
			target.Videoclip = this.Videoclip;
			target.ListenCount = this.ListenCount;
			target.Preference = this.Preference;
		}
		
		/// <summary>
		/// Cancella la canzone dal supporto di memoria
		/// </summary>
		public void Delete() {
			if(binder != null)
				binder.Delete(this);
		}
		
		/// <summary>
		/// Restituisce true se l'istanza ha parametri correlati a quella specificata
		/// </summary>
		/// <param name="song"></param>
		/// <returns></returns>
		public bool Equals(Song song) {
			// Compares identity and text tags only. Duration, SampleRate, ListenCount, Preference
			// and Date are ignored. song must not be null.
			return
				song.Filename == this.Filename &&
				song.Album == this.Album &&
				song.Year == this.Year &&
				song.Artist == this.Artist &&
				song.Comment == this.Comment &&
				song.DbId == this.DbId &&
				song.Genre == this.Genre &&
				song.Title == this.Title &&
				song.Tracknumber == this.Tracknumber &&
				song.Videoclip == this.Videoclip;
		}
		
		/// <summary>
		/// Restituisce il binder associato all'istanza
		/// </summary>
		public ISongBinder GetBinder() {
			return binder;
		}
		
		/// <summary>
		/// Carica la canzone
		/// </summary>
		public void Load() {
			if(binder != null)
				binder.Load(this);
		}
		
		/// <summary>
		/// Genera evento
		/// </summary>
		public void NotifyChanged() {
			if(changed != null)
				changed(this);
		}
		
		/// <summary>
		/// Genera evento
		/// </summary>
		public void NotifyError(Exception exception) {
			if(error != null)
				error(this, exception);
		}
		
		/// <summary>
		/// Genera evento
		/// </summary>
		public void NotifyLoaded() {
			if(loaded != null)
				loaded(this);
		}
		
		/// <summary>
		/// Genera evento
		/// </summary>
		public void NotifyUpdated() {
			if(updated != null)
				updated(this);
		}
		
		/// <summary>
		/// Imposta il binder del dato membro
		/// </summary>
		public void SetBinder(ISongBinder binder) {
			this.binder = binder;
		}
		
		
		public void StartLoad() {
			if(binder != null)
				binder.StartLoad(this);
		}
		
		
		public void StartUpdate() {
			if(binder != null)
				binder.StartUpdate(this);
		}
		
		/// <summary>
		/// Restituisce una stringa in formato "Artista - Titolo"
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// If either artist or title is empty, the file name without extension is returned
			// instead.
			return ToString('-');
		}
		
		/// <summary>
		/// Restituisce una stringa in formato "Artista X Titolo"
		/// </summary>
		/// <returns></returns>
		public string ToString(char separator) {
			//Se artista e nome titolo sono vuoti ritorno il nome del file
			if(this.artist == "" || this.title == "")
				return Path.GetFileNameWithoutExtension(filename);				
			else
				return this.artist + " " + separator + " " + this.title;
		}
		
		/// <summary>
		/// Salva le modifiche apportate alla canzone
		/// </summary>
		public void Update() {
			if(binder != null) binder.Update(this);
		}
		#endregion
		
		#region Proprietà
		/// <summary>
		/// Imposta o restituisce il nome dell'album
		/// </summary>
		public string Album {
			get { return album; }
			set {
				// Null is stored as an empty string, so readers never get null.
				album = (value == null) ? "" : value;
			}
		}
				
		/// <summary>
		/// Imposta o restituisce il nome dell'artista
		/// </summary>
		public string Artist {
			get { return artist; }
			set {
				// Surrounding spaces are removed. Unlike Album, a null value is not turned into an
				// empty string.
				artist = value.Trim();				
			}
		}
		
		/// <summary>
		/// Imposta o restiuisce il commento della canzone
		/// </summary>
		public string Comment {
			get { return comment; }
			set {
				comment = (value == null) ? "" : value;
			}
		}
		
		/// <summary>
		/// Imposta o restituisce un campo data
		/// </summary>
		public string Date {
			get { return date; }
			set { date = value; }
		}
		
		/// <summary>
		/// Imposta o restituisce l'id del db
		/// </summary>
		public int DbId {
			get { return dbId; }
			set { 
				dbId = value;
				// A positive id selects the database binder; zero or negative selects the file
				// system. This replaces any binder set earlier through SetBinder.
				binder = (dbId <= 0) ? FileSystemBinder.Create() : MusicDatabaseBinder.Create();
			}
		}
		
		/// <summary>
		/// Imposta o restituisce la durata della canzone
		/// </summary>
		public double Duration {
			get { return duration; }
			set { duration = value; }
		}
		
		/// <summary>
		/// Imposta o restituisce il nome del file
		/// </summary>
		public string Filename {
			get { return filename; }
			set { filename = value; }
		}
		
		/// <summary>
		/// Imposta o restituisce il genere musicale
		/// </summary>
		public string Genre {
			get { return genre; }
			set {
				genre = (value == null) ? "" : value;
			}
		}

		/// <summary>
		/// Imposta o restituisce il numero di ascolti
		/// </summary>
		public int ListenCount {
			get { return listenCount; }
			set { listenCount = value; }
		}
		
		/// <summary>
		/// Imposta o restituisce la preferenza del brano in una scala da 0 a 5
		/// </summary>
		public byte Preference {
			get { return preference; }
			set { preference = value; }
		}
		
		/// <summary>
		/// Imposta o restiuisce il campionamento della canzone
		/// </summary>
		public string SampleRate {
			get { return sampleRate; }
			set { sampleRate = value; }
		}

		/// <summary>
		/// Imposta o restituisce il nome della canzone
		/// </summary>
		public string Title {
			get { return title; }
			set {				
				// Titles longer than 2 characters become sentence case, e.g. "the WALL" becomes
				// "The wall". Shorter titles are only trimmed.
				title = value.Trim();
				
				//Effettua il trim del nome e mette la prima lettera in maiuscolo
				if(title.Length > 2)
					title = title[0].ToString().ToUpper() + title.Substring(1).ToLower();
			}
		}
		
		/// <summary>
		/// Imposta o restituisce il numero della traccia
		/// </summary>
		public string Tracknumber {
			get { return tracknumber; }
			set {
				tracknumber = (value == null) ? "" : value;
			}
		}
		
		/// <summary>
		/// Imposta o restituisce il nome del videoclip
		/// </summary>
		public string Videoclip {
			get { return videoclip; }
			set { videoclip = value; }
		}
		
		/// <summary>
		/// Imposta o restituisce l'anno di uscita
		/// </summary>
		public string Year {
			get { return year; }
			set {
				year = (value == null) ? "" : value;
			}
		}
		#endregion
	}
}
