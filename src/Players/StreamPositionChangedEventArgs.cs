namespace Zalvozo.MusicPlayer.Players {
    /// <summary>
    /// Eventi per l'aggiornamento della posizione dello stream
    /// </summary>
    class StreamPositionChangedEventArgs {
        /// <summary>
        /// Both values are only stored, never checked, so a position beyond the length or a
        /// negative value is kept as given.
        /// </summary>
        private long currentPosition;
        private long total;

        /// <summary>
        /// Inizializza
        /// </summary>
        public StreamPositionChangedEventArgs() {
        }

        /// <summary>
        /// Inizializza con la posizione iniziale e la durata
        /// </summary>
        /// <param name="currentPosition">Posizione corrente</param>
        /// <param name="total">Durata corrente</param>
        public StreamPositionChangedEventArgs(long currentPosition, long total) {
            // No unit or range is applied; the caller's scale is passed on unchanged.
            this.currentPosition = currentPosition;
            this.total = total;
        }

        /// <summary>
        /// Posizione corrente
        /// </summary>
        public long CurrentPosition {
            get { return currentPosition; }
            set { currentPosition = value; }
        }

        /// <summary>
        /// Durata corrente
        /// </summary>
        public long TotalLength {
            get { return total; }
            set { total = value; }
        }
    }
}
