/*
 * Checks SongList's navigation and bookkeeping with no player or window, on lists of Song objects
 * built from made-up names s0.mp3, s1.mp3 and so on. The tests trace how SkipAt, SkipNext and
 * SkipPrevious move CurrentIndex in each PlayMode, check that an empty list raises no
 * CurrentChanged, check that SetWaitAndPlay waits for the first song to load, and check that Move
 * and Remove keep track of Current.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zalvozo.MusicPlayer.Core;

namespace Zalvozo.MusicPlayer.Tests
{
    public class SongListTests
    {
        /// <summary>
        /// Index i holds "s" + i + ".mp3". The mode is set after the songs are added.
        /// </summary>
        private static SongList List(int count, PlayMode mode)
        {
            SongList list = new SongList();
            for (int i = 0; i < count; i++)
                list.Add(new Song("s" + i + ".mp3"));
            list.PlayMode = mode;
            return list;
        }

        [Fact]
        public void SequentialStopsAtBothEnds()
        {
            SongList list = List(3, PlayMode.Sequential);
            // From index 1, next gives 2. Next again runs off the end and leaves Current null
            // instead of wrapping. From 0, previous gives -1.
            list.SkipAt(1);
            list.SkipNext();
            Assert.Equal(2, list.CurrentIndex);
            list.SkipNext();
            Assert.Null(list.Current);
            list.SkipAt(0);
            list.SkipPrevious();
            Assert.Equal(-1, list.CurrentIndex);
        }

        [Fact]
        public void LoopWrapsForwardButNotBackward()
        {
            SongList list = List(3, PlayMode.SequentialLoop);
            // In loop mode, next from the last index wraps to 0, but previous from 0 still gives
            // -1.
            list.SkipAt(2);
            list.SkipNext();
            Assert.Equal(0, list.CurrentIndex);
            list.SkipPrevious();
            Assert.Equal(-1, list.CurrentIndex);
        }

        [Fact]
        public void RandomStaysInsideTheList()
        {
            SongList list = List(4, PlayMode.Random);
            HashSet<int> seen = new HashSet<int>();
            // 200 rounds of next and previous must reach every index from 0 to 3 and nothing else.
            // A -1 or a 4 would show up in the sorted set and fail the comparison.
            for (int i = 0; i < 200; i++)
            {
                list.SkipNext();
                seen.Add(list.CurrentIndex);
                list.SkipPrevious();
                seen.Add(list.CurrentIndex);
            }
            Assert.Equal(new[] { 0, 1, 2, 3 }, new SortedSet<int>(seen));
        }

        [Fact]
        public void EmptyListHasNoNextOrPreviousInAnyMode()
        {
            foreach (PlayMode mode in Enum.GetValues(typeof(PlayMode)))
            {
                // Each mode gets a fresh empty list, so no skip may fire CurrentChanged even once.
                SongList list = List(0, mode);
                int changes = 0;
                list.CurrentChanged += (s, e) => changes++;
                list.SkipNext();
                list.SkipPrevious();
                Assert.Null(list.Current);
                Assert.Equal(0, changes);
            }
        }

        [Fact]
        public void CurrentIsNullWhileWaitingForTheFirstSong()
        {
            SongList list = List(2, PlayMode.Sequential);
            // Current stays null until the song at index 0 reports it has loaded. A later song
            // loading first changes nothing.
            list.SetWaitAndPlay();
            Assert.Null(list.Current);
            SongListIndexEventArgs changed = null;
            list.CurrentChanged += (s, e) => changed = e;
            list[1].NotifyLoaded();
            Assert.Null(changed);
            list[0].NotifyLoaded();
            Assert.Equal(0, changed.Index);
            Assert.Same(list[0], changed.Song);
        }

        [Fact]
        public void MoveKeepsTheCurrentSongAndRemoveShiftsIt()
        {
            SongList list = List(5, PlayMode.Sequential);
            Song current = list[3];
            list.SkipAt(3);
            // Moving indices 0 and 1 to position 4 gives s2 s3 s4 s0 s1. s3 goes from index 3 to
            // index 1 but stays current.
            list.Move(new[] { 0, 1 }, 4);
            Assert.Equal(new[] { "s2", "s3", "s4", "s0", "s1" }, list.ConvertAll(s => System.IO.Path.GetFileNameWithoutExtension(s.Filename)));
            Assert.Same(current, list.Current);
            // Removing an entry before the current one shifts the index, not the song. Removing
            // the current song clears Current.
            list.RemoveAt(0);
            Assert.Same(current, list.Current);
            list.Remove(current);
            Assert.Null(list.Current);
        }
    }
}
