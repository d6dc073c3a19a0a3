/*
 * Loads songs into a SongList for a chosen playlist name and builds the list of names to choose
 * from. Fill maps five fixed names to built-in SQL queries whose row limits come from settings.
 * Any other name is looked up as a stored playlist, and a PlaylistBinder for it is attached to the
 * song list, which then receives the list's delete and reorder calls. List adds the fixed entries,
 * then a "-" separator and the stored playlist titles, taken from a static cache that Reload
 * refreshes.
 */
using System;


namespace Zalvozo.MusicPlayer.Core.Extractors {
    class PlaylistExtractor : DatabaseExtractor {
        /// <summary>
        /// Name passed to the previous Fill call, used to tell when the same playlist is selected
        /// again.
        /// </summary>
        private string lastFilter;
        /// <summary>
        /// Shared by all instances; stays null until the first GetDatabasePlaylists or Reload call.
        /// </summary>
        private static string[] playlistList;
        private RandomIdExtractor randomId;

        public PlaylistExtractor(SongList songList)
            : base(songList) {
            this.randomId = RandomIdExtractor.Create();
        }

        public override void Fill(object filter) {
            string name = (string)filter;
            // Cleared first so that only the stored-playlist branch leaves a binder attached.
            // Removing or moving songs in a built-in list is not passed to any binder.
            songList.ListBinder = null;
            string query = "";
            switch (name) {
                case "Tutte":
                    query = "SELECT s.CodSong, s.Title, a.Name, s.Filename FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist ORDER BY a.Name, s.Title";
                    break;
                case "Novità":
                    query = "SELECT s.CodSong, s.Title, a.Name, s.Filename FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist ORDER BY s.CodSong DESC LIMIT " + Properties.Settings.Default.PlaylistNewestCount.ToString();
                    break;
                case "Più ascoltate":
                    query = "SELECT s.CodSong, s.Title, a.Name, s.Filename FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist ORDER BY s.ListenCount DESC LIMIT " + Properties.Settings.Default.PlaylistMoreListenedCount.ToString();
                    break;
                case "Preferite":
                    query = "SELECT s.CodSong, s.Title, a.Name, s.Filename FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist ORDER BY s.Preference DESC, s.ListenCount DESC LIMIT " + Properties.Settings.Default.PlaylistFavouriteCount.ToString();
                    break;
                case "Casuale":
                    // The returned text is used as the whole IN list, so it has to be a
                    // parenthesized SQL list. With no ORDER BY, the database decides the row
                    // order.
                    query = "SELECT s.CodSong, s.Title, a.Name, s.Filename FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist WHERE s.CodSong IN " + randomId.GetRandomIdsSqlList(Properties.Settings.Default.PlaylistRandomCount);
                    break;
                default:
                    int playlistId = Database.GetPlaylistId(name);
                    songList.ListBinder = new ListBinders.PlaylistBinder(playlistId);
                    // Songs keep their playlist position through the Ordinal column of PlayNumber.
                    query = "SELECT s.CodSong, s.Title, a.Name, s.Filename FROM Songs s INNER JOIN Artists a ON s.CodArtist = a.CodArtist INNER JOIN PlayNumber n ON s.CodSong = n.CodSong WHERE n.CodPlaylist = " + playlistId.ToString() + " ORDER BY n.Ordinal";
                    break;
            }
            // Must run before SetWaitAndPlay, because Clear resets the current index to -1 and
            // would undo the wait state.
            songList.Clear();
            // Selecting the same name twice in a row makes the first loaded song start playing. A
            // different name only loads the songs.
            if (lastFilter == name)
                songList.SetWaitAndPlay();
            lastFilter = name;
            Database.GetSongsFromQuery(query, songList);
        }

        public static String[] GetDatabasePlaylists() {
            // Loaded lazily on first use; later calls return the cached array until Reload runs.
            if (playlistList == null)
                Reload();
            return playlistList;
        }

        public override void List() {
            // The item list is rebuilt from empty on every call.
            ClearItems();
            // Any exception stops adding items without being reported, and the items already added
            // remain.
            try {
                AddImageItem("Novità", Zalvozo.MusicPlayer.Properties.Resources.ktip);
                NotifyChanged();
                AddImageItem("Più ascoltate", Zalvozo.MusicPlayer.Properties.Resources.amor);
                NotifyChanged();
                AddImageItem("Preferite", Zalvozo.MusicPlayer.Properties.Resources.mozilla);
                NotifyChanged();
                AddImageItem("Casuale", Zalvozo.MusicPlayer.Properties.Resources.roll);
                NotifyChanged();
                AddImageItem("Tutte", Zalvozo.MusicPlayer.Properties.Resources.multimedia);
                NotifyChanged();
                string[] databasePlaylist = GetDatabasePlaylists();
                // The separator is added only when at least one stored playlist exists.
                if (databasePlaylist.Length > 0) {
                    AddImageItem("-", null);
                    NotifyChanged();
                }
                foreach (string playlist in databasePlaylist) {
                    AddImageItem(playlist, Zalvozo.MusicPlayer.Properties.Resources.knotify);
                    NotifyChanged();
                }
            } catch {
            }
        }

        public static void Reload() {
            // Must be called after playlists are added, renamed or deleted; otherwise List keeps
            // showing the cached titles.
            playlistList = Database.GetStringList("SELECT Title FROM Playlists ORDER BY Title");
        }
    }
}
