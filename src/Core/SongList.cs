/*
 * Keeps an ordered list of songs with a current playback position and the total duration of the
 * loaded songs, and raises events when these change. Add subscribes to each song's Loaded, Changed
 * and Error events, and Clear and RemoveAt unsubscribe. The duration grows when a song reports
 * Loaded and shrinks when a song is removed. The current index is -1 when there is no current
 * song, or -2 while waiting for the song at index 0 to load. The skip methods pick an index
 * according to PlayMode and pass it to SetCurrentIndex, which raises CurrentChanged only when the
 * index actually changes.
 */
using System;
using System.Collections.Generic;
using Zalvozo.MusicPlayer.Core.ListBinders;

namespace Zalvozo.MusicPlayer.Core
{
    class SongList : List<Song> {
        /// <summary>
        /// -1 means no current song.
        /// </summary>
        private int currentIndex = -1;  // -2 = Wait for first loaded
        public event ListCurrentChangedEvent CurrentChanged;
        public event ListClearedEvent ListCleared;
        public event ListSongAddedEvent SongAdded;
        public event ListSongChangedEvent SongChanged;
        public event ListSongErrorEvent SongError;
        public event ListSongMovedEvent SongMoved;
        public event ListSongRemovedEvent SongRemoved;
        /// <summary>
        /// The remainder keeps the low 32 bits of the tick count, which the int cast may turn into
        /// a negative seed.
        /// </summary>
        private Random random = new Random((int)(DateTime.Now.Ticks % 0x100000000));
        /// <summary>
        /// Null unless a caller sets it; when set, it is told about deletions and reorders.
        /// </summary>
        private DatabaseListBinder listBinder = null;
        private PlayMode playMode;
        /// <summary>
        /// Sum of the durations of the songs that have reported Loaded. It is reset by Clear and
        /// reduced by RemoveAt.
        /// </summary>
        private double totalDuration = 0;

        public Song Current {
            // Also null while waiting at -2.
            get { return currentIndex < 0 || currentIndex >= Count ? null : this[currentIndex]; }
        }
        public int CurrentIndex {
            get { return currentIndex; }
        }
        public DatabaseListBinder ListBinder {
            get { return listBinder; }
            set { listBinder = value; }
        }
        public PlayMode PlayMode {
            get { return playMode; }
            set { playMode = value; }
        }
        public double TotalDuration {
            get { return totalDuration; }
        }

        /// <summary>
        /// Hides List.Add, so an Add made through a List&lt;Song&gt; reference skips the
        /// subscriptions and the SongAdded event. The duration is added later, when the song
        /// reports Loaded.
        /// </summary>
        public new void Add(Song song) {
            base.Add(song);
            song.Loaded += new SongLoadedEvent(song_Loaded);
            song.Changed += new SongChangedEvent(song_Changed);
            song.Error += new SongErrorEvent(song_Error);
            if (SongAdded != null)
                SongAdded(this, new SongListEventArgs(song, this.Count - 1));
        }

        public new void Clear() {
            foreach (Song song in this) {
                // A new delegate for the same target and method compares equal, so these lines
                // remove the handlers that Add attached.
                song.Loaded -= new SongLoadedEvent(song_Loaded);
                song.Changed -= new SongChangedEvent(song_Changed);
                song.Error -= new SongErrorEvent(song_Error);
            }
            totalDuration = 0;
            base.Clear();
            // CurrentChanged is raised before ListCleared, and only if an index other than -1 was
            // set, including the -2 wait state.
            SetCurrentIndex(-1);
            if (ListCleared != null)
                ListCleared(this);
        }

        /// <summary>
        /// Detaches every subscriber from the list's own events; the list's subscriptions to each
        /// song stay in place.
        /// </summary>
        public void ClearHandlers() {
            SongAdded = null;
            SongRemoved = null;
            SongChanged = null;
            SongError = null;
            SongMoved = null;
            CurrentChanged = null;
            ListCleared = null;
        }

        public void Move(int from, int to) {

        }

        /// <summary>
        /// Expects from to be sorted ascending: removing from the last index down keeps the earlier
        /// indices valid. Because base.RemoveAt and Insert are used, no add or remove events are
        /// raised and the song subscriptions stay.
        /// </summary>
        public void Move(int[] from, int to) {
            int count = 0;
            List<Song> movedSongs = new List<Song>();
            Song thisCurrent = Current;

            for (int i = from.Length - 1; i >= 0; i--) {
                if (from[i] < to)
                    count++;
                movedSongs.Add(this[from[i]]);
                base.RemoveAt(from[i]);
            }
            // Worked example: for A B C D E with from {1,2} and to 4, both indices are below 4, so
            // count is 2 and realTo is 3. The remaining list A D E then becomes A D E B C.
            int realTo = to - (count > 0 ? count - 1 : 0);
            // movedSongs holds the songs in reverse order, so inserting each one at the same index
            // restores their original relative order.
            for (int i = 0; i < from.Length; i++)
                this.Insert(realTo, movedSongs[i]);
            if (listBinder != null) {
                movedSongs.Reverse();
                listBinder.StartReorder(this);
            }
            // The current song is found again by reference, and the index is updated without
            // raising CurrentChanged.
            if (thisCurrent != null)
                this.currentIndex = this.IndexOf(thisCurrent);
        }

        public void Remove(Song song) {
            // If the song is absent, IndexOf returns -1 and RemoveAt then throws
            // ArgumentOutOfRangeException.
            int songIndex = this.IndexOf(song);
            this.RemoveAt(songIndex);
        }

        public new void RemoveAt(int index) {
            Song song = this[index];
            song.Loaded -= new SongLoadedEvent(song_Loaded);
            song.Changed -= new SongChangedEvent(song_Changed);
            song.Error -= new SongErrorEvent(song_Error);
            totalDuration -= song.Duration;
            // The binder is told before the song leaves the list.
            if (listBinder != null)
                listBinder.Delete(song);
            base.RemoveAt(index);
            if (SongRemoved != null)
                SongRemoved(this, new SongListEventArgs(song, index));
            // Removing the current song clears the position and raises the event. Removing an
            // earlier song shifts the index down silently, so that for example a current index of
            // 5 becomes 4 after removing index 2 and still points at the same song.
            if (index == this.currentIndex)
                SetCurrentIndex(-1);
            else if (index < this.currentIndex)
                this.currentIndex--;
        }

        /// <summary>
        /// The event carries the new Current song and both the old and the new index.
        /// </summary>
        protected void SetCurrentIndex(int value) {
            if (value != this.currentIndex) {
                int oldCurrentIndex = this.currentIndex;
                this.currentIndex = value;
                if (CurrentChanged != null)
                    CurrentChanged(this, new SongListIndexEventArgs(Current, oldCurrentIndex, currentIndex));
            }
        }

        public void SetWaitAndPlay() {
            // Set directly with no event; song_Loaded moves to index 0 once the first song loads.
            currentIndex = -2;
        }

        /// <summary>
        /// Only clamps from above, so with 3 songs an index of 7 becomes 2. On an empty list the
        /// result is -1.
        /// </summary>
        public void SkipAt(int index) {
            if (index > this.Count - 1)
                index = this.Count - 1;
            SetCurrentIndex(index);
        }

        public void SkipFirst() {
            SetCurrentIndex(0);
        }

        public void SkipLast() {
            SetCurrentIndex(this.Count - 1);
        }

        public void SkipNext() {
            int nextIndex = -1;
            // An empty list has no next song in any mode.
            if (this.Count > 0)
            switch (this.playMode) {
                case PlayMode.Sequential:
                    if (currentIndex < this.Count - 1)
                        nextIndex = currentIndex + 1;
                    break;
                case PlayMode.SequentialLoop:
                    // From the last of 4 songs the result is 0. From the wait state -2, C#'s
                    // remainder gives -1, so nothing is selected.
                    nextIndex = (this.currentIndex + 1) % this.Count;
                    break;
                case PlayMode.Random:
                    nextIndex = this.random.Next(this.Count);
                    break;
            }
            // The current song picked again (in random mode, or looping a one-song list) starts
            // again: the change event fires for it too.
            if (nextIndex >= 0 && nextIndex == currentIndex)
                currentIndex = -1;
            SetCurrentIndex(nextIndex);
        }

        public void SkipPrevious() {
            int prevIndex = -1;
            if (this.Count > 0)
            switch (this.playMode) {
                case PlayMode.Sequential:
                case PlayMode.SequentialLoop:
                    // Neither sequential mode wraps backward: at the first song the result is -1.
                    if (this.currentIndex > 0)
                        prevIndex = this.currentIndex - 1;
                    break;
                case PlayMode.Random:
                    prevIndex = this.random.Next(this.Count);
                    break;
            }
            SetCurrentIndex(prevIndex);
        }

        private void song_Changed(object sender) {
            Song song = (Song)sender;
            if (SongChanged != null)
                SongChanged(this, new SongListEventArgs(song, IndexOf(song)));
        }

        private void song_Error(object sender, Exception exception) {
            Song song = (Song)sender;
            if (SongError != null)
                SongError(this, new SongListErrorEventArgs(song, IndexOf(song), exception));
        }

        private void song_Loaded(object sender) {
            Song song = (Song)sender;
            // A completed load is reported through SongChanged rather than through a separate
            // event.
            totalDuration += song.Duration;
            if (SongChanged != null)
                SongChanged(this, new SongListEventArgs(song, IndexOf(song)));
            // Only the song at index 0 ends the wait; songs at other indices loading first leave
            // the list waiting.
            if (currentIndex == -2 && IndexOf(song) == 0)
                SetCurrentIndex(0);
        }
    }
}
