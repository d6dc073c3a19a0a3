/*
 * Keeps an album's track order in the TrackNumber table, where each row ties the album (CodAlbum)
 * to a song (CodSong) at an Ordinal position; Delete closes the gap a removed song leaves, and
 * Reorder rewrites the ordinals from a list's order.
 */
namespace Zalvozo.MusicPlayer.Core.ListBinders
{
    class AlbumBinder : DatabaseListBinder
    {
        // Constructors
        public AlbumBinder(int dbId)
            : base(dbId)
        {
        }

        /// <summary>
        /// Looks the album up by name to get the row id that Delete and Reorder put into their
        /// queries.
        /// </summary>
        public AlbumBinder(string name)
        {
            this.dbId = Database.GetAlbumId(name);
        }

        // Methods
        public override void Delete(Song song)
        {
            int oldOrdinal = Database.GetId(
                "SELECT Ordinal FROM TrackNumber WHERE (CodAlbum = " + this.dbId.ToString() + 
                ") AND (CodSong = " + song.DbId.ToString() + ")"
            );
            Database.ExecuteCommand(
                "DELETE FROM TrackNumber WHERE (CodAlbum = " + this.dbId.ToString() + 
                ") AND (CodSong = " + song.DbId.ToString() + ")"
            );
            // Shifts later tracks down one so the ordinals stay contiguous: removing ordinal 2
            // from 0..4 turns 3 and 4 into 2 and 3.
            Database.ExecuteCommand(
                "UPDATE TrackNumber SET Ordinal = Ordinal - 1 WHERE (CodAlbum = " + this.dbId.ToString() +
                ") AND (Ordinal > " + oldOrdinal.ToString() + ")"
            );
        }

        public override void Move(Song song, int from, int to)
        {
        }

        public override void Reorder(SongList ordered)
        {
            // Each ordinal becomes the song's zero-based index in the list, so the first song gets
            // 0.
            for (int i = 0; i < ordered.Count; i++)
                Database.ExecuteCommand(
                    "UPDATE TrackNumber SET Ordinal = " + i.ToString() +
                    " WHERE (CodAlbum = " + this.dbId.ToString() + ") AND (CodSong = " + ordered[i].DbId.ToString() + ")"
                );
        }
    }
}
