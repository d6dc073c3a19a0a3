/*
 * Reads and writes song tags in audio files through TagLib, and renames files to the form given by
 * GetWellFormedFilename. StartLoad and StartUpdate queue AsyncLoad or AsyncUpdate on the worker.
 * Those run the virtual Load or Update and report back through the song's NotifyLoaded,
 * NotifyUpdated or NotifyError. Update renames the file before opening it, so the tags are written
 * at the new path. Create hands out one shared instance and Destroy releases it; subclasses
 * override Load, Update and Delete and reuse the protected helpers.
 */
using System;
using System.IO;

namespace Zalvozo.MusicPlayer.Core.DataBinders
{
	class FileSystemBinder : ISongBinder, IDisposable
    {
        /// <summary>
        /// Shared instance returned by Create; it is null before the first Create and again after
        /// Destroy.
        /// </summary>
        private static FileSystemBinder fsBinder;

        /// <summary>
        /// Queue that runs the AsyncLoad and AsyncUpdate jobs; each binder instance creates its own
        /// when it is constructed.
        /// </summary>
        protected Threading.AsynchronousQueuedWorker worker = Threading.AsynchronousQueuedWorker.Create();

        protected FileSystemBinder()
        {
        }

        /// <summary>
        /// Worker callback, so the song arrives as an object. An exception from Load becomes a
        /// NotifyError whose message names the file, instead of reaching the queue.
        /// </summary>
        private void AsyncLoad(object oSong)
        {
            Song song = (Song)oSong;
            try
            {
                this.Load(song);
                song.NotifyLoaded();
            }
            catch (Exception ex)
            {
                song.NotifyError(new Exception("Si è verificato il seguente errore durante il caricamento dei tag sul file " + song.Filename + ":\n" + ex.Message));
            }
        }

        /// <summary>
        /// Same pattern as AsyncLoad for writes: a failed rename, a bad year or track number, or a
        /// failed save all end in NotifyError rather than NotifyUpdated.
        /// </summary>
        private void AsyncUpdate(object oSong)
        {
            Song song = (Song)oSong;
            try
            {
                this.Update(song);
                song.NotifyUpdated();
            }
            catch (Exception ex)
            {
                song.NotifyError(new Exception("Si è verificato il seguente errore durante l'aggiornamento dei tag sul file " + song.Filename + ":\n" + ex.Message));
            }
        }

        /// <summary>
        /// Lazy singleton: the first call builds the instance and later calls return it. Only this
        /// class's field is used, so MusicDatabaseBinder.Create keeps a separate instance.
        /// </summary>
        public static ISongBinder Create()
        {
            if (fsBinder == null)
            {
                fsBinder = new FileSystemBinder();
            }

            return fsBinder;
        }

        public virtual void Delete(Song song)
        {
            this.Delete(song, false);
        }

        /// <summary>
        /// Helper for overrides. Attributes are reset to Normal first so that a read-only file,
        /// such as one marked by MusicDatabaseBinder.Update, can be deleted.
        /// </summary>
        protected void Delete(Song song, bool artistFolder)
        {
            File.SetAttributes(song.Filename, FileAttributes.Normal);
            File.Delete(song.Filename);
 
            // Removes the song's whole folder recursively, together with anything else it still
            // holds.
            if(artistFolder)
                Directory.Delete(Path.GetDirectoryName(song.Filename), true);
        }

        public static void Destroy()
        {
            // The worker is destroyed before the instance is disposed and the field cleared, so
            // the next Create builds a fresh binder.
            Threading.AsynchronousQueuedWorker.Destroy();
            if (fsBinder != null)
            {
                fsBinder.Dispose();
            }
            fsBinder = null;
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Example: a song whose ToString gives "A - B" stored as x.MP3 yields "A - B.mp3"; only
        /// the extension is lower-cased. Characters a file name cannot hold, such as the "/" of
        /// "AC/DC", are left out.
        /// </summary>
        public static string GetWellFormedFilename(Song song)
        {
            return string.Concat(song.ToString().Split(Path.GetInvalidFileNameChars())) + Path.GetExtension(song.Filename).ToLower();
        }

        public static bool IsAudioFile(string filename)
        {
            // Extension check that ignores case: "Song.Flac" gives "FLAC" and passes, while a name
            // without an extension gives "" and returns false.
            string ext = Path.GetExtension(filename).ToUpper().TrimStart('.');
            switch (ext)
            {
                case "MP3":
                case "FLAC":
                case "WMA":
                case "OGG":
                case "WAV":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Fills the fields from the tags, and missing text tags become empty strings. If TagLib
        /// cannot open or read the file, the error is swallowed and the fields keep their previous
        /// values; the file-name fallbacks below still run.
        /// </summary>
        public virtual void Load(Song song)
        {
            TagLib.File file;
            try
            {
                file = TagLib.File.Create(song.Filename);
                           
                song.Album = file.Tag.Album == null ? "" : file.Tag.Album;
                song.Year = file.Tag.Year.ToString();
                song.Artist = file.Tag.FirstPerformer == null ? "" : file.Tag.FirstPerformer;
                song.Comment = file.Tag.Comment == null ? "" : file.Tag.Comment;
                song.Duration = file.Properties.Duration.TotalMilliseconds;
                song.Genre = file.Tag.FirstGenre == null ? "" : file.Tag.FirstGenre;
                song.SampleRate = file.Properties.AudioBitrate.ToString();
                song.Title = file.Tag.Title == null ? "" : file.Tag.Title;
                song.Tracknumber = file.Tag.Track.ToString();
            }
            catch
            {
            }

            // Without a title tag the file name is used. With a known artist the whole base name
            // becomes the title. Otherwise "Artist - Song.mp3" gives Artist "Artist" and Title
            // "Song", and "A - B - C" keeps only "A" and "B".
            if (song.Title == "")
            {
                string title = Path.GetFileNameWithoutExtension(song.Filename);
                if (song.Artist != "")
                {
                    song.Title = title;
                }
                else
                {
                    string[] split = title.Split('-');

                    if (split.Length >= 2)
                    {
                        song.Artist = split[0].Trim(' ');
                        song.Title = split[1].Trim(' ');
                    }
                    else
                    {
                        song.Title = title;
                    }
                }
            }

            // TagLib reports a missing year or track number as 0, which would otherwise be shown
            // as "0".
            if (song.Year == "0")
            {
                song.Year = "";
            }
            if (song.Tracknumber == "0")
            {
                song.Tracknumber = "";
            }

        }

        /// <summary>
        /// Fills only fields that are still empty, so values already loaded from the database win;
        /// a missing tag leaves its field empty, as in Load. Duration and bitrate always come from
        /// the file. If the file cannot be opened, nothing changes.
        /// </summary>
        protected void LoadMissing(Song song)
        {
            TagLib.File file = null;

            try
            {
                file = TagLib.File.Create(song.Filename);
            }
            catch
            {
                return;
            }

            if (song.Album == "")
            {
                song.Album = file.Tag.Album;
            }
            if (song.Year == "")
            {
                song.Year = file.Tag.Year == 0 ? "" : file.Tag.Year.ToString();
            }
            if (song.Artist == "")
            {
                song.Artist = file.Tag.FirstPerformer ?? "";
            }
            if (song.Comment == "")
            {
                song.Comment = file.Tag.Comment;
            }
            if (song.Genre == "")
            {
                song.Genre = file.Tag.FirstGenre;
            }
            if (song.Title == "")
            {
                song.Title = file.Tag.Title ?? "";
            }
            if (song.Tracknumber == "")
            {
                song.Tracknumber = file.Tag.Track == 0 ? "" : file.Tag.Track.ToString();
            }

            song.SampleRate = file.Properties.AudioBitrate.ToString();
            song.Duration = file.Properties.Duration.TotalMilliseconds;
        }

        public virtual void StartLoad(Song song)
        {
            worker.Enqueue(new Threading.AsynchronousQueuedAction(AsyncLoad, song));
        }

        public virtual void StartUpdate(Song song)
        {
            worker.Enqueue(new Threading.AsynchronousQueuedAction(AsyncUpdate, song));
        }

        /// <summary>
        /// Renames first so the tags are written to the file at its final path. Year and track
        /// number must be empty or parse as unsigned integers, otherwise uint.Parse throws after
        /// the rename and nothing is saved.
        /// </summary>
        public virtual void Update(Song song)
        {
            this.UpdateFilename(song);

            TagLib.File file = TagLib.File.Create(song.Filename);

            file.Tag.Title = song.Title;
            file.Tag.Performers = new string[] { song.Artist };
            file.Tag.Album = song.Album;
            file.Tag.Year = song.Year == "" ? 0 : uint.Parse(song.Year);
            // An empty comment is written as null, which removes it from the tag.
            file.Tag.Comment = song.Comment == "" ? null : song.Comment;
            file.Tag.Track = song.Tracknumber == "" ? 0 : uint.Parse(song.Tracknumber);

            // An empty genre leaves the file's genres unchanged instead of clearing them.
            if (song.Genre != "")
            {
                file.Tag.Genres = new string[] { song.Genre };
            }

            file.Save();
        }

        /// <summary>
        /// Can show a modal MessageBox from the worker thread when AutoRename is off. Declining
        /// keeps the old name and still lets the tags be saved, and so does another file that
        /// already has the new name.
        /// </summary>
        protected virtual void UpdateFilename(Song song)
        {
            // Compares only the file-name part, so the folder never changes.
            if (Path.GetFileName(song.Filename) != FileSystemBinder.GetWellFormedFilename(song))
            {
                if (!Properties.Settings.Default.AutoRename)
                {
                    if (System.Windows.Forms.MessageBox.Show("Il nome del file per la canzone " + song.ToString() + " risulta mal formattato!\nAdattare il nome del file?", "Taldalor Music Player", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
                // Builds the new path in the same folder: for example, folder\a_b.MP3 for a song
                // shown as "A - B" becomes folder\A - B.mp3.
                string renameFilename = Path.GetDirectoryName(song.Filename) + Path.DirectorySeparatorChar + FileSystemBinder.GetWellFormedFilename(song);
                // If the target exists but differs from the current path only in case, as when
                // .MP3 is lowered to .mp3, the move still happens; any other existing file blocks
                // it.
                if (File.Exists(renameFilename) && !string.Equals(renameFilename, song.Filename, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                File.Move(song.Filename, renameFilename);
                // Points the song at the moved file for the tag write that follows in Update.
                song.Filename = renameFilename;
            }
        }
    }
}
