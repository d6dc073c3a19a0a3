using System;
using Zalvozo.MusicPlayer;

using System.IO;
using System.Collections.Generic;

namespace Zalvozo.MusicPlayer.Core.Extractors {
	/// <summary>
	/// Estrattore relativo al file system
	/// </summary>
	class FileSystemExtractor : Extractor {
		
		#region Costruttori
		/// <summary>
		/// Costruttore dell'istanza
		/// </summary>
		/// <param name="songList">Contenitore</param>
		public FileSystemExtractor(SongList songList) : base(songList) {
		}
		#endregion
		
		#region Metodi
		/// <summary>
		/// Popola il contenitore
		/// </summary>
		/// <param name="filter">Valore del filtro</param>
		public override void Fill(object filter) {
			//Determino il filtro
			string[] files = null;
			// The count is taken before filling, to tell afterwards whether anything was added.
			int count = songList.Count;
			
			//Elenco file						
			try {
				files = (string[]) filter;
			} catch {
			}
			
			List<string> newFiles = new List<string>();
			// Folders are scanned recursively. Single files are kept only if their extension is in
			// the audio list.
			foreach(string file in files) {
				//Controllo il file
				if(Directory.Exists(file))
					ScanFolder(file);
				else if(IsAudioFile(file))
					newFiles.Add(file);				
			}
						
			LoadFilesArray(newFiles.ToArray());
			// The list binder is cleared only when at least one song was added.
			if(songList.Count > count)
				songList.ListBinder = null;
		}
		
		
		/// <summary>
		/// Restituisce se il file di origine audio
		/// </summary>
		/// <param name="filename">Nome del file</param>
		static bool IsAudioFile(string filename) {
			//I file senza estensione non sono audio
			if(!Path.HasExtension(filename))
				return false;
			
			//Determino l'estensione
			switch(Path.GetExtension(filename).ToUpper().Substring(1)) {
				// The match ignores case because the extension is upper-cased and the dot stripped
				// first.
				case "MP2":				//Formati MPEG
				case "MP3":				
				case "FLAC":
				case "OGG":
				case "AAC":				//Formati MS
				case "WMA":
				case "WAV":				
				case "AIF":				//Formati Audio
				case "ASF":
				case "ASX":
				case "MID":				//Formato midi
					return true;

				default:
					return false;
			}
		}
		
		
		/// <summary>
		/// Carica i file da una lista
		/// </summary>
		/// <param name="files">Lista dei file</param>
		private void LoadFilesArray(string[] files) {
			for(int i = 0; i < files.Length; i++) {
				Song song = new Song(files[i]);
				songList.Add(song);
				// Each song is added to the list before its load starts.
				song.StartLoad();
			}
		}
		
		
		/// <summary>
		/// Carica i file da una cartella e dalle sue sottocartelle
		/// </summary>
		/// <param name="folder">Cartella da leggere</param>
		private void ScanFolder(string folder) {
			//Aggiungo ora i file audio
			try {
				//MP3 e FLAC
				List<string> filenames = new List<string>();
				
				// Folder scans pick up only .mp3 and .flac files, a narrower set than IsAudioFile
				// accepts for single files.
				filenames.AddRange(Directory.GetFiles(folder, "*.mp3"));
				filenames.AddRange(Directory.GetFiles(folder, "*.flac"));
							
				LoadFilesArray(filenames.ToArray());
			} catch {
			}
			
			//Scansiona sottocartelle
			string[] subfolders = null;
			
			try {
				subfolders =  Directory.GetDirectories(folder);
			} catch {
				// A folder whose subfolders can't be listed ends the descent at that point; its
				// own files were already added.
				return;
			}
			
			foreach(string subfolder in subfolders)
				ScanFolder(subfolder);
		}
		#endregion
	}
}
