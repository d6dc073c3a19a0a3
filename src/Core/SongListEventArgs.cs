/*
 * Pairs a song with its index in a song list, read-only through two properties.
 */
using System;
using Zalvozo.MusicPlayer.Forms;

namespace Zalvozo.MusicPlayer.Core
{
	public class SongListEventArgs
	{
		protected int index;
		protected Song song;

		public SongListEventArgs(Song song, int index)
		{
			this.song = song;
			this.index = index;
		}

		public int Index
		{
			get {
				return index;
			}
		}

		public Song Song
		{
			get {
				return song;
			}
		}
	}
}
