/*
 * Tests the static Database class and what is built on it, each against a fresh TempLibrary:
 * schema and genre seeding, how AddSong files songs under Music, replace rules and the folder
 * check, album and playlist ordinals and cleanup, listen counts and deletion through
 * MusicDatabaseBinder, and the extractors that fill a SongList. Rows are checked with raw SQL
 * through GetString, GetInteger and GetIntegerList, so these tests depend on the table and column
 * names.
 */
using System;
using System.IO;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Core.DataBinders;
using Zalvozo.MusicPlayer.Core.Extractors;

namespace Zalvozo.MusicPlayer.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void NewDatabaseGetsTheSchemaAndTagLibGenres()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Assert.Equal(0, Database.GetSongCount());
                // TagLib's genres and the one of a song without a genre.
                Assert.Equal(new System.Collections.Generic.HashSet<string>(TagLib.Genres.Audio).Count + 1, Database.GetInteger("SELECT COUNT(*) FROM Genres"));
                // Genre codes must equal TagLib's own indices: the row whose CodGenre is Rock's
                // index reads "Rock".
                Assert.Equal("Rock", Database.GetString("SELECT Genre FROM Genres WHERE CodGenre = " + TagLib.Genres.AudioToIndex("Rock")));
                // An existing database is opened as it is.
                Database.AddPlaylist("Mia");
                // After Destroy the next call must open the same file again, where the playlist
                // added before is still counted.
                Database.Destroy();
                Assert.Equal(1, Database.GetPlaylistCount());
            }
        }

        [Fact]
        public void AddSongMovesTheFileUnderTheArtistAndStoresARelativePath()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song song = library.Store("Primo brano", "Autore");

                // Primo brano by Autore is expected under Music, in the Autore folder, as "Autore
                // - Primo brano.wav", moved from the random name Store gave it and made read-only.
                string expected = library.Root + "Music" + Path.DirectorySeparatorChar + "Autore" + Path.DirectorySeparatorChar + "Autore - Primo brano.wav";
                Assert.Equal(expected, song.Filename);
                Assert.True(File.Exists(expected));
                Assert.True((File.GetAttributes(expected) & FileAttributes.ReadOnly) != 0);
                // The row keeps the path relative to the MusicFolder setting (Root), while the
                // Song object holds the absolute path.
                Assert.Equal("Music" + Path.DirectorySeparatorChar + "Autore" + Path.DirectorySeparatorChar + "Autore - Primo brano.wav", Database.GetString("SELECT Filename FROM Songs"));
                // GetSongs reads thirteen columns, three of them NULL here; the Filename read back
                // must be absolute again.
                Song read = Database.GetSongs("SELECT s.CodSong, s.Title, a.Name, s.Filename, g.Genre, s.Comment, s.Videoclip, NULL, NULL, NULL, s.Preference, s.StoreDate, s.ListenCount FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist INNER JOIN Genres g ON s.CodGenre = g.CodGenre")[0];
                Assert.Equal(expected, read.Filename);
                Assert.Equal(song.DbId, read.DbId);
                Assert.Equal("Rock", read.Genre);
                // Rock is Store's default genre; 3 is the preference a newly stored song is
                // expected to get.
                Assert.Equal(3, read.Preference);

                // A "%" is a wildcard to LIKE, not to a path: the row names the file as it is.
                Song percent = library.Store("100% amore", "Autore");
                // The expected text comes from GetArchiveFilename, the same absolute-to-relative
                // conversion the stored row should match.
                Assert.Equal(Database.GetArchiveFilename(percent.Filename), Database.GetString("SELECT Filename FROM Songs WHERE CodSong = " + percent.DbId));
            }
        }

        [Fact]
        public void AddSongRulesReplaceAndFolderEscape()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song stored = library.Store("Brano", "Autore");
                // Same title and artist, AutoReplace on: the new file takes the stored one's place
                // and its row.
                Song again = new Song(library.Wav("copia.wav", 2));
                // Title and artist differ from the stored song only in case and still count as the
                // same song.
                again.Title = "brano";
                again.Artist = "AUTORE";
                Database.AddSong(again);
                Assert.Equal(1, Database.GetSongCount());
                Assert.Equal(stored.DbId, again.DbId);
                // Both the source copia.wav and the file at the first song's path are gone, and
                // the row now names the new file.
                Assert.False(File.Exists(library.Root + "copia.wav") || File.Exists(stored.Filename));
                Assert.Equal(Database.GetArchiveFilename(again.Filename), Database.GetString("SELECT Filename FROM Songs"));
                // The stored file itself, synchronised again, stays.
                Song same = new Song(again.Filename);
                same.Title = "Brano";
                same.Artist = "Autore";
                Database.AddSong(same);
                Assert.True(File.Exists(again.Filename));

                Song escape = new Song(library.Wav("fuga.wav", 1));
                escape.Title = "Fuga";
                // An artist of ".." twice would put the folder two levels above Music; AddSong
                // must throw, leaving the source file in Root and adding no row.
                escape.Artist = ".." + Path.DirectorySeparatorChar + "..";
                Assert.Throws<ArgumentException>(() => Database.AddSong(escape));
                Assert.True(File.Exists(library.Root + "fuga.wav"));
                Assert.Equal(1, Database.GetSongCount());
            }
        }

        [Fact]
        public void AlbumsAndPlaylistsKeepOrdinalsAndLeaveNoRows()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song first = library.Store("Uno", "Autore");
                Song second = library.Store("Due", "Autore");
                // The year text is parsed: "1999" is stored as 1999, "anno" is no number and gives
                // -1; Ignoto has no artist row, so that album's CodArtist is -1 too.
                Database.AddAlbum("Disco", "Autore", "1999");
                Database.AddAlbum("Senza", "Ignoto", "anno");
                Assert.Equal(1999, Database.GetInteger("SELECT Years FROM Albums WHERE Title = 'Disco'"));
                Assert.Equal(-1, Database.GetInteger("SELECT Years FROM Albums WHERE Title = 'Senza'"));
                Assert.Equal(-1, Database.GetInteger("SELECT CodArtist FROM Albums WHERE Title = 'Senza'"));

                // Albums are named "Title (Artist)". Adding first again adds no row: the ordinals,
                // counted from zero, stay 0 and 1.
                Database.AddToAlbum("Disco (Autore)", first);
                Database.AddToAlbum("Disco (Autore)", second);
                Database.AddToAlbum("Disco (Autore)", first);
                Assert.Equal(new[] { 0, 1 }, Database.GetIntegerList("SELECT Ordinal FROM TrackNumber ORDER BY Ordinal"));

                Database.AddPlaylist("Lista");
                // Playlist ordinals follow the order of adding, not the ids: second comes before
                // first.
                Database.AddToPlaylist("Lista", second);
                Database.AddToPlaylist("Lista", first);
                Assert.Equal(new[] { second.DbId, first.DbId }, Database.GetIntegerList("SELECT CodSong FROM PlayNumber ORDER BY Ordinal"));

                Database.DeleteAlbum("Disco (Autore)");
                Database.DeletePlaylist("Lista");
                // Deleting an album or playlist must remove its TrackNumber and PlayNumber rows
                // too; a missing album gives id -1.
                Assert.Equal(0, Database.GetInteger("SELECT COUNT(*) FROM TrackNumber") + Database.GetInteger("SELECT COUNT(*) FROM PlayNumber"));
                Assert.Equal(-1, Database.GetAlbumId("Disco (Autore)"));
                Assert.Equal(0, Database.GetPlaylistCount());

                // A title with parentheses of its own, a name without an artist, an edit naming an
                // artist not yet in the archive.
                Database.AddAlbum("Live (1991)", "Autore", "1991");
                // Only the last parenthesis names the artist: "Live (1991) (Autore)" is found,
                // "Live" alone is not.
                Assert.True(Database.GetAlbumId("Live (1991) (Autore)") >= 0);
                Assert.Equal(-1, Database.GetAlbumId("Live"));
                // Arguments are the current name, new title, new artist and year; Nuovo has no
                // artist row yet, and the renamed album must still be found.
                Database.UpdateAlbum("Live (1991) (Autore)", "Live (1991)", "Nuovo", "1991");
                Assert.True(Database.GetAlbumId("Live (1991) (Nuovo)") >= 0);
            }
        }

        [Fact]
        public void DatabaseBinderCountsListensAndDeletesSongArtistAndFile()
        {
            using (TempLibrary library = new TempLibrary())
            {
                Song kept = library.Store("Resta", "Altro");
                // An accented name: LIKE folds only ASCII case.
                Song song = library.Store("Va via", "Niccolò");
                Song other = library.Store("Anche", "Niccolò");
                MusicDatabaseBinder binder = (MusicDatabaseBinder)song.GetBinder();
                // Stored songs start at 0 listens; each call adds one to the object and to its
                // row, giving 2.
                binder.UpdateListenCount(song);
                binder.UpdateListenCount(song);
                Assert.Equal(2, song.ListenCount);
                Assert.Equal(2, Database.GetInteger("SELECT ListenCount FROM Songs WHERE CodSong = " + song.DbId));

                Database.AddPlaylist("Lista");
                Database.AddToPlaylist("Lista", song);
                // The song's file, row and playlist entry go, but the artist row stays while Anche
                // is still stored.
                song.Delete();
                Assert.False(File.Exists(song.Filename));
                Assert.True(File.Exists(other.Filename));
                Assert.Equal(2, Database.GetSongCount());
                Assert.Equal(0, Database.GetInteger("SELECT COUNT(*) FROM PlayNumber"));
                Assert.True(Database.GetArtistId("Niccolò") >= 0);

                // The artist's last song takes the artist row and folder with it.
                other.Delete();
                // The artist's folder goes with the artist row; Altro's song, in its own folder,
                // stays.
                Assert.Equal(-1, Database.GetArtistId("Niccolò"));
                Assert.False(Directory.Exists(Path.GetDirectoryName(other.Filename)));
                Assert.True(File.Exists(kept.Filename));

                // An update that fails on the worker reaches the song as an error.
                Exception error = null;
                other.Error += (s, e) => error = e;
                // other was deleted above, so its update must fail on the worker; Wait.Until pumps
                // window messages for up to five seconds so the Error handler can run.
                other.StartUpdate();
                Assert.True(Wait.Until(() => error != null));
            }
        }

        [Fact]
        public void ExtractorsFillTheSongListFromTheDatabase()
        {
            using (TempLibrary library = new TempLibrary())
            {
                // Rossi, Bianchi and Verdi are stored in this order, which keeps the playlist
                // orders below distinct.
                library.Store("Alba chiara", "Rossi");
                Song second = library.Store("Notte", "Bianchi");
                library.Store("Sera", "Verdi");
                // Setting 0 and counting once leaves Notte the only song with a listen, so it
                // heads "Più ascoltate".
                second.ListenCount = 0;
                ((MusicDatabaseBinder)second.GetBinder()).UpdateListenCount(second);
                Database.AddAlbum("Disco", "Bianchi", "2001");
                Database.AddToAlbum("Disco (Bianchi)", second);
                Database.AddPlaylist("Mia");
                Database.AddToPlaylist("Mia", second);
                SongList songs = new SongList();

                // Search matches part of the title or artist regardless of case: "chia" hits Alba
                // chiara, "bian" the artist Bianchi.
                new SearchExtractor(songs).Fill("chia");
                Assert.Equal(new[] { "Alba chiara" }, songs.ConvertAll(s => s.Title));
                new SearchExtractor(songs).Fill("bian");
                Assert.Equal(new[] { "Notte" }, songs.ConvertAll(s => s.Title));

                PlaylistExtractor playlists = new PlaylistExtractor(songs);
                // "Tutte" comes ordered by artist, Bianchi, Rossi, Verdi, which is neither title
                // nor storing order.
                playlists.Fill("Tutte");
                Assert.Equal(new[] { "Notte", "Alba chiara", "Sera" }, songs.ConvertAll(s => s.Title));
                // Newest first: Sera was stored last.
                playlists.Fill("Novità");
                Assert.Equal("Sera", songs[0].Title);
                playlists.Fill("Più ascoltate");
                Assert.Equal("Notte", songs[0].Title);
                // All three songs have the default preference and all appear under "Preferite";
                // "Casuale" cannot return more than the three songs stored.
                playlists.Fill("Preferite");
                Assert.Equal(3, songs.Count);
                playlists.Fill("Casuale");
                Assert.Equal(3, songs.Count);
                // "Mia" is the playlist made above; filling from it must leave a ListBinder on the
                // list.
                playlists.Fill("Mia");
                Assert.Equal(new[] { "Notte" }, songs.ConvertAll(s => s.Title));
                Assert.NotNull(songs.ListBinder);

                new AlbumExtractor(songs).Fill("Disco (Bianchi)");
                Assert.Equal(new[] { "Notte" }, songs.ConvertAll(s => s.Title));
            }
        }
    }
}
