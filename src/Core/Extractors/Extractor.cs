/*
 * Base for song-list fillers: StartFill runs the subclass's Fill on a new thread with the given
 * filter.
 */
using System.Threading;

namespace Zalvozo.MusicPlayer.Core.Extractors
{
  abstract class Extractor
  {
    protected SongList songList;

    public Extractor(SongList songList)
    {
      this.songList = songList;
    }

    public void StartFill(object filter)
    {
      new Thread(this.Fill).Start(filter);
    }

    public abstract void Fill(object filter);
  }
}
