/*
 * Exercises FmodPlayer on short generated WAV files. It covers playing, pause toggled by a
 * parameterless Play, seeking, the early end signal and stopping. It also checks an unreadable
 * file and the list of output devices.
 */
using System.Threading;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Players;

namespace Zalvozo.MusicPlayer.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void PlaysPausesSeeksAndSignalsTheEndOneFadeTimeEarly()
        {
            using (TempLibrary library = new TempLibrary())
            {
                // With an 800 ms fade, the end of the 2000 ms track is signalled about 1200 ms in.
                // After the seek to 1000 that comes roughly 200 ms later, hence the 1200–1500
                // range for lastPosition.
                Properties.Settings.Default.PlayerFadeTime = 800;
                FmodPlayer player = new FmodPlayer();
                int ended = 0;
                long lastPosition = 0;
                player.StreamEnded += s => { ended++; lastPosition = player.Position; };
                player.Play(new Song(library.Wav("a.wav", 2)));

                Assert.True(player.IsPlaying);
                Assert.Equal(2000, player.Duration);
                Assert.True(Wait.Until(() => player.Position > 200));

                player.Play();
                Assert.True(player.IsPaused);
                long paused = player.Position;
                Thread.Sleep(200);
                // While paused, the position must stay the same over 200 ms.
                Assert.Equal(paused, player.Position);
                player.Play();
                Assert.False(player.IsPaused);

                player.Position = 1000;
                Assert.InRange(player.Position, 1000, 1150);
                Assert.True(Wait.Until(() => ended == 1, 2000));
                Assert.InRange(lastPosition, 1200, 1500);
                // The extra 300 ms checks that StreamEnded fires only once and not again at the
                // real end of the file.
                Thread.Sleep(300);
                Assert.Equal(1, ended);

                // Stopped while it plays, the player sends nothing more, and Play starts the song
                // again.
                player.Play(new Song(library.Wav("a.wav", 2)));
                Thread.Sleep(100);
                player.Stop();
                int positions = 0;
                // The handler is added after Stop, so any count would mean position events still
                // come from the stopped stream.
                player.StreamPositionChanged += (s, e) => positions++;
                Thread.Sleep(200);
                Assert.Equal(0, positions);
                Assert.False(player.IsPlaying);
                player.Play();
                Assert.True(player.IsPlaying);
                player.Stop();
            }
        }

        [Fact]
        public void UnreadableFileLeavesNoChannelAndOneDevicePerDriver()
        {
            using (TempLibrary library = new TempLibrary())
            {
                System.IO.File.WriteAllText(library.Root + "rotto.mp3", "non audio");
                FmodPlayer player = new FmodPlayer();
                // The engine's error, not a missing channel.
                Assert.Contains("FMOD", Assert.ThrowsAny<System.Exception>(() => player.Play(new Song(library.Root + "rotto.mp3"))).Message);
                Assert.False(player.IsPlaying);

                // Devices holds exactly two entries here. A player built on the second one reports
                // that entry as its Device.
                Assert.Equal(2, FmodPlayer.Devices.Length);
                Assert.Equal(FmodPlayer.Devices[1], new FmodPlayer(FmodPlayer.Devices[1]).Device);
            }
        }
    }
}
