using System;

using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using Zalvozo.MusicPlayer.Graphic;

namespace Zalvozo.MusicPlayer.Threading {
	
	/// <summary>
	/// Copies the given songs into one folder on a worker action. FLAC tracks are converted to MP3
	/// and other files are copied as they are. Cover art can optionally be embedded in each copy.
	/// </summary>
	class AsynchronousCopyAction : AsynchronousProgressAction {
		
				
		#region Variabili
		string folder;
		List<Zalvozo.MusicPlayer.Core.Song> songs;
		#endregion
		
		#region Costruttori
		
		public AsynchronousCopyAction(List<Zalvozo.MusicPlayer.Core.Song> songs) {
			this.songs = songs;
			folder = Properties.Settings.Default.DefaultSaveFolder;
		}

		/// <summary>
		/// Goes through the Folder setter, so the path gets a trailing separator and is saved as
		/// the new default save folder.
		/// </summary>
		public AsynchronousCopyAction(List<Zalvozo.MusicPlayer.Core.Song> songs, string folder) {
			this.songs = songs;
			Folder = folder;
		}
				
		#endregion
		
		#region Metodi
		protected override void AsyncAction() {
			//Notifico l'avvio
			NotifyStart("copia");	
			NotifyProgress("Copia delle canzoni nella cartella " + Path.GetDirectoryName(folder), 0);
			
			//Se non ci sono canzoni notifico un errore
			if(songs == null || songs.Count == 0) {
				Notifier.NotifyError("Nessuna canzone da copiare");
				NotifyEnd();
				return;
			}
			
			
			//ALGORITMO
			int copiedSongs = 1;
			foreach(Core.Song song in songs) {
				//Se l'utente ha chiuso il thread termino l'azione
				if(!enabled)
					break;
				
				//Copio il file
				bool success = false;
				bool isFlac = Path.GetExtension(song.Filename).ToLower() == ".flac";
				
				string inFilename = song.Filename;
				// The folder is concatenated directly, so it must end with a separator. A FLAC
				// song becomes an .mp3; any other keeps its own name and extension.
				string outFilename = folder + (isFlac ? Path.GetFileNameWithoutExtension(song.Filename) + ".mp3" : Path.GetFileName(song.Filename));					
				
				if(isFlac) {
					// The counter is incremented before the division, so with 4 songs the reports
					// are 25, 50, 75 and 100.
					NotifyProgress("Compressione della canzone: " + song.ToString(), (int)((copiedSongs++ * 100.0) / songs.Count));
					success = FlacCompress(song, inFilename, ref outFilename);
					if(!success)
						Log("Impossibile copiare la canzone " + song.ToString() + " sul percorso " + folder + Path.GetFileName(song.Filename));
					
				} else {
					NotifyProgress("Copia della canzone: " + song.ToString(), (int)((copiedSongs++ * 100.0) / songs.Count));
					try {
						File.Copy(inFilename, outFilename);
						// Clears attributes such as read-only that were copied from the source, so
						// the later tag save can write the file.
						File.SetAttributes(outFilename, FileAttributes.Normal);
						success = true;
					} catch {
						Log("Impossibile copiare la canzone " + song.ToString() + " sul percorso " + folder + Path.GetFileName(song.Filename));
					}
				}
				
				//Se devo inserirci il thumbnail lo faccio adesso
				if(Properties.Settings.Default.ExportThumbnail) {
					if(success) {
						try {
							// An empty album falls back to the artist image.
							IImageProvider provider = song.Album != "" ? new AlbumImageProvider(song.Artist, song.Album) : (IImageProvider) new ArtistImageProvider(song.Artist);
							TagLib.File mp3 = TagLib.File.Create(outFilename);
							TagLib.Picture picture = TagLib.Picture.CreateFromPath(provider.GetFilename());
							
							mp3.Tag.Pictures = new TagLib.IPicture[1] {picture};
							mp3.Save();
						} catch {
							Log("Impossibile inserire thumbnail sul file " + outFilename);
						}
					}
				}								
			}
			
			//Notifico la fine dell'attività
			NotifyEnd();
		}
		
		
		/// <summary>
		/// Decodes the FLAC file to a temporary file with flac.exe, then encodes it at 192 kbps
		/// with lame.exe. The temporary file is deleted on every exit path. On success, the tags of
		/// the original song are written into the MP3, and outFilename is the MP3's final name.
		/// </summary>
		private bool FlacCompress(Core.Song original, string inFilename, ref string outFilename) {
			//Carico il flac in un file temporaneo
			string temp = Path.GetTempFileName();			
			
			Process process = new Process();
			process.StartInfo.FileName = Program.GetProgramFolder() + @"codecs\flac.exe";
			// -f is needed because GetTempFileName has already created the output file as an empty
			// file.
			process.StartInfo.Arguments = "-d -f -o \"" + temp + "\" \"" + inFilename + "\"";
			process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            try {
            	process.Start();
    			process.WaitForExit();
    		} catch {
    			//Nel caso il file sia corrotto o flac non sia corretto elimino il file temporaneo
				if(File.Exists(temp))
					File.Delete(temp);
			
				process.Dispose();
    			return false;
    		}
            
            // A nonzero exit code means the decode failed, so there is nothing to encode.
            if(process.ExitCode != 0) {
            	if(File.Exists(temp))
            		File.Delete(temp);
            	
            	process.Dispose();
            	return false;
            }
            process.Dispose();
            
            
            //Comprimo il file temporaneo in mp3
            bool started = true;
            process = new Process();
            process.StartInfo.FileName = Program.GetProgramFolder() + "codecs\\lame.exe";
            process.StartInfo.Arguments = "-b 192 \"" + temp + "\" \"" + outFilename + "\"";
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            try {
            	process.Start();
    			process.WaitForExit();
    		} catch {
    			started = false;
    		}
			
			//In ogni caso vado ad eliminare il file temporaneo
			if(File.Exists(temp))
				File.Delete(temp);
			
			// When the process never started, ExitCode must not be read; the short-circuit on
			// started guarantees that.
			if(!started || process.ExitCode != 0) {
				process.Dispose();
				return false;
			}
			process.Dispose();
			
			
			//FIX ID3
			//Apro il file in scrittura e scrivo l'ID3
            if(File.Exists(outFilename)) {                
                //Creo una canzone con la quale lavorare le definizioni dei tags
                Core.Song song = new Core.Song(outFilename);
            	// Load first, then CopyTo, then Update. This order lets the original tags
            	// overwrite whatever the encoder left in the file.
            	song.Load();
            	original.CopyTo(song);
            	song.Update();
            	// The update may rename the file: the cover goes into the file that was written.
            	outFilename = song.Filename;
            }
			
			return true;
		}
		
		#endregion
		
		#region Properties
		public string Folder {
			get { return folder; }
			set {
				folder = value;
				// An empty string is stored without a separator.
				if(folder.Length > 0 && folder[folder.Length - 1] != Path.DirectorySeparatorChar)
					folder += Path.DirectorySeparatorChar;
				
				Properties.Settings.Default.DefaultSaveFolder = folder;
				Properties.Settings.Default.Save();
			}
		}
		
		public List<Core.Song> Songs {
			get { return songs; }
			set { songs = value; }
		}
		#endregion
	}
}
