/*
 * Binds songs to the SQLite music archive and reuses FileSystemBinder's tag logic. Load fills only
 * what the database left empty, and Update writes the file and then the Songs row. Delete removes
 * the song's database rows before the file. When the artist has no songs left, it also removes the
 * artist row and the folder. This class keeps its own singleton, apart from the base one.
 */
using System;
using System.Data.SQLite;
using System.IO;

using Zalvozo.MusicPlayer.Core.Extractors;
using Zalvozo.MusicPlayer.Core.ListBinders;

namespace Zalvozo.MusicPlayer.Core.DataBinders
{
    class MusicDatabaseBinder : FileSystemBinder
    {
        private static MusicDatabaseBinder dbBinder;

        protected MusicDatabaseBinder()
        {
        }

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
        /// Hides the base Create, so this binder is reached only through this class name.
        /// </summary>
        public static new ISongBinder Create()
        {
            if (dbBinder == null)
            {
                dbBinder = new MusicDatabaseBinder();
            }

            return dbBinder;
        }

        /// <summary>
        /// The artist id and the album list are read before any row is removed, while the song
        /// still links to them. The Songs row is deleted before the artist check, so the count
        /// excludes this song. When no songs remain, the artist row is dropped and the file's
        /// folder is deleted with it.
        /// </summary>
        public override void Delete(Song song)
        {
            int artistId = Database.GetArtistId(song.Artist);

            int[] albums = Database.GetIds("SELECT DISTINCT CodAlbum FROM TrackNumber WHERE CodSong = " + song.DbId);

            Database.ExecuteCommand("DELETE FROM PlayNumber WHERE CodSong = " + song.DbId);

            foreach (int id in albums)
            {
                AlbumBinder albumBinder = new AlbumBinder(id);
                albumBinder.Delete(song);
            }

            Database.ExecuteCommand("DELETE FROM Songs WHERE CodSong = " + song.DbId);

            bool artistFolder = Database.GetIds("SELECT CodSong FROM Songs WHERE CodArtist = " + artistId).Length == 0;

            if (artistFolder)
            {                
                Database.ExecuteCommand("DELETE FROM Artists WHERE CodArtist = " + artistId);
            }

            Delete(song, artistFolder);
        }

        /// <summary>
        /// Releases only this singleton; the worker is destroyed by FileSystemBinder.Destroy.
        /// </summary>
        public static new void Destroy()
        {
            if (dbBinder != null)
            {
                dbBinder.Dispose();
            }
            dbBinder = null;
        }

        public override void Dispose()
        {
        }

        /// <summary>
        /// Values already on the song, such as those read from the database, are kept.
        /// </summary>
        public override void Load(Song song)
        {
            LoadMissing(song);
        }

        /// <summary>
        /// Writes the file as the file binder does, with the archive's read-only mark lifted
        /// meanwhile, then the song's row as AddSong stores it: title, artist (a new name gets its
        /// Artists row), genre, file name relative to MusicFolder and comment.
        /// </summary>
        public override void Update(Song song)
        {
            File.SetAttributes(song.Filename, FileAttributes.Normal);
            base.Update(song);
            // Uses song.Filename after base.Update, which may have renamed the file.
            File.SetAttributes(song.Filename, FileAttributes.ReadOnly);

            SQLiteCommand command = new SQLiteCommand("UPDATE Songs SET Title = @title, CodArtist = @artist, CodGenre = @genre, Filename = @filename, Comment = @comment WHERE CodSong = @id", Database.Connection);
            command.Parameters.AddWithValue("@title", song.Title);
            // Artist and genre are stored as ids: the artist through GetOrAddArtistId, and the
            // genre as its TagLib genre index.
            command.Parameters.AddWithValue("@artist", Database.GetOrAddArtistId(song.Artist));
            command.Parameters.AddWithValue("@genre", TagLib.Genres.AudioToIndex(song.Genre));
            command.Parameters.AddWithValue("@filename", Database.GetArchiveFilename(song.Filename));
            command.Parameters.AddWithValue("@comment", song.Comment);
            command.Parameters.AddWithValue("@id", song.DbId);
            command.ExecuteNonQuery();
        }

        public override void StartLoad(Song song)
        {
            worker.Enqueue(new Threading.AsynchronousQueuedAction(AsyncLoad, song));
        }

        /// <summary>
        /// Adds one both in memory and in the row; the SQL increments the stored count instead of
        /// writing the song's value.
        /// </summary>
        public void UpdateListenCount(Song song)
        {
            song.ListenCount++;
            Database.ExecuteCommand("UPDATE Songs SET ListenCount = ListenCount+1 WHERE CodSong = " + song.DbId);
        }

        public void UpdatePreferences(Song song)
        {
            Database.ExecuteCommand("UPDATE Songs SET Preference = " + song.Preference + " WHERE CodSong = " + song.DbId);
        }
    }
}
