using System;

namespace Zalvozo.MusicPlayer.Core
{
	/// <summary>
	/// Carries the song, its new position and the position it had before, for current-change and
	/// move events.
	/// </summary>
	public class SongListIndexEventArgs : SongListEventArgs
	{
		protected int oldIndex;

		public SongListIndexEventArgs(Song song, int oldIndex, int index) : base(song, index)
		{
			this.oldIndex = oldIndex;
		}

		public int OldIndex
		{
			get {
				return oldIndex;
			}
		}
	}
}
