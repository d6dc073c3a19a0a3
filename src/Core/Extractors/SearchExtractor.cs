using System;
using Zalvozo.MusicPlayer;

using System.Collections.Generic;

namespace Zalvozo.MusicPlayer.Core.Extractors {
	/// <summary>
	/// Estrattore relativo alle search
	/// </summary>
	class SearchExtractor : DatabaseExtractor {
		
		#region Dati membro
		Queue<string> oldSearch;
		#endregion
		
		#region Costruttori		
		/// <summary>
		/// Costruttore dell'istanza
		/// </summary>
		/// <param name="songList">Contenitore</param>
		public SearchExtractor(SongList songList) : base(songList) { 
			// History of the latest searches, in the order they were made.
			oldSearch = new Queue<string>();
		}
		#endregion
		
		#region Metodi		
		/// <summary>
		/// Popola il contenitore
		/// </summary>
		/// <param name="filter">Valore del filtro</param>
		public override void Fill(object filter) {
			//Determino il filtro
			string search = (string) filter;
			// Detaches the list binder before the list is refilled from the query results.
			songList.ListBinder = null;
			
			//Aggiungo la ricerca alla lista delle ultime ricerche
			oldSearch.Enqueue(search);
			// Keeps at most the last five searches, dropping the oldest first. Repeated searches
			// are stored again.
			if(oldSearch.Count > 5)
				oldSearch.Dequeue();

			//Genero la query e la eseguo
			search = Database.ToSqlString(search.ToUpper());
			// Matches when the title or artist name starts with the text, or when a word inside
			// them does (after a space). The results are sorted by artist, then title.
			string query = 
				"SELECT s.CodSong, s.Title, a.Name, s.Filename FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist " + 
				"WHERE (s.Title LIKE '" + search + "%') OR (s.Title LIKE '% " + search + "%') OR (a.Name LIKE '" + search + "%') OR (a.Name LIKE '% " + search + "%') " +				
				"ORDER BY a.Name, s.Title";
			
			songList.Clear();						
			Database.GetSongsFromQuery(query, songList);
			
			List();
		}
		
		
		/// <summary>
		/// Restituisce le voci nel database
		/// </summary>
		public override void List() {
			ClearItems();
			// Rebuilds the history items from the queue, raising a change notification after each
			// one.
			foreach(string find in oldSearch) {
				AddTextItem(find);
				NotifyChanged();		
			}
		}
		#endregion
	}
}
