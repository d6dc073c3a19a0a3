using System;
using System.Linq;
using System.Threading;

namespace Zalvozo.MusicPlayer.Core.ListBinders
{
    /// <summary>
    /// Base for playlists stored in the database; dbId identifies the list row.
    /// </summary>
    internal abstract class DatabaseListBinder
    {
        /// <summary>
        /// Il successivo di default è zero..
        /// </summary>
        protected int dbId;

        public DatabaseListBinder()
        {
        }

        public DatabaseListBinder(int dbId)
        {
            this.dbId = dbId;
        }

        /// <summary>
        /// Delete a song from the playlist, it can be overridden to provide different kind of object binding..
        /// </summary>
        /// <param name="song"></param>
        public abstract void Delete(Song song);

        /// <summary>
        /// Move a song from an position to another in the playlist..
        /// </summary>
        /// <param name="song"></param>
        /// <param name="to"></param>
        public abstract void Move(Song song, int from, int to);

        /// <summary>
        /// After a DELETE, we need to ensure that the songs are in the correct position, deleting or moving the position of the songs.
        /// </summary>
        /// <param name="ordered"></param>
        public abstract void Reorder(SongList ordered);

        private void AsyncReorder(Object param)
        {
            Reorder((SongList)param);
        }

        /// <summary>
        /// Reorders on a new thread per call, with no wait or ordering between concurrent calls.
        /// </summary>
        public void StartReorder(SongList ordered)
        {
            Thread thread = new Thread(AsyncReorder);
            thread.Start(ordered);
        }
    }
}
