using System;

namespace Zalvozo.MusicPlayer.Core
{
    /// <summary>
    /// Questa classe è adatta ad accogliere informazioni sugli errori che possono avvenire nella lista..
    /// </summary>
    public class SongListErrorEventArgs : SongListEventArgs
    {
        /// <summary>
        /// Exception raised while handling the song at the given list index.
        /// </summary>
        private Exception exception;

        /// <summary>
        /// Costruttore..
        /// </summary>
        /// <param name="song"></param>
        /// <param name="index"></param>
        /// <param name="exception"></param>
        public SongListErrorEventArgs(Song song, int index, Exception exception) : base(song, index) 
        {

            this.exception = exception;
        }

        /// <summary>
        /// Ecco il dato associato..
        /// </summary>
        public Exception Exception
        {
            get { return exception; }
        }
    }
}
