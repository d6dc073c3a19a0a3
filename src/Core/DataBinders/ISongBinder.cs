using System.Linq;

namespace Zalvozo.MusicPlayer.Core.DataBinders
{
    /// <summary>
    /// Simple interface to database entity to easily integrate database api and musicplayer objects.
    /// </summary>
    public interface ISongBinder
    {
        /// <summary>
        /// Delete the specified song from the database.
        /// </summary>
        void Delete(Song song);

        /// <summary>
        /// Load a song from its filename, creating a related database entiry if new.
        /// Asynchronous load.
        /// </summary>
        void StartLoad(Song song);

        /// <summary>
        /// Update the song ids.
        /// Asynchronous load.
        /// </summary>
        void StartUpdate(Song song);

        /// <summary>
        /// Load a song from its filename, creating a related database entiry if new.
        /// Syncronous load.
        /// </summary>
        void Load(Song song);

        /// <summary>
        /// Update the song ids.
        /// Syncronous load.
        /// </summary>
        void Update(Song song);
    }
}
