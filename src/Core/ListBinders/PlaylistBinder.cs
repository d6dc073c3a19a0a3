/*
 * Turns playlist edits into SQL on the PlayNumber table, matched by dbId, the playlist's database
 * id. Delete removes one song's row, and Reorder issues one UPDATE per song.
 */
using Zalvozo.MusicPlayer.Core.ListBinders;
namespace Zalvozo.MusicPlayer.Core.ListBinders
{
    internal class PlaylistBinder: DatabaseListBinder
    {
        public PlaylistBinder(int dbId) : base(dbId) { }
        /// <summary>
        /// Looks up dbId from the playlist name through Database.GetPlaylistId.
        /// </summary>
        public PlaylistBinder(string name)
        {
            dbId = Database.GetPlaylistId(name);
        }
        public override void Delete(Song song)
        {
            Database.ExecuteCommand("DELETE FROM PlayNumber WHERE (CodPlaylist = " + dbId.ToString() + ") AND (CodSong = " + song.DbId.ToString() + ")");
        }
        public override void Move(Song song, int from, int to) { }
        public override void Reorder(SongList ordered)
        {
            for (int i = 0; i < ordered.Count; i++)
            {
                // Ordinal becomes the zero-based list position; for example, the third song gets
                // Ordinal 2.
                Database.ExecuteCommand("UPDATE PlayNumber SET Ordinal = " + i.ToString() + " WHERE (CodPlaylist = " + dbId.ToString() + ") AND (CodSong = " + ordered[i].DbId.ToString() + ")");
            }
        }
    }
}
