using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Forms;
using Zalvozo.MusicPlayer.Players;

namespace Zalvozo.MusicPlayer.Tests
{
    /// <summary>
    /// The program started once, as Main starts it, with its main window shown.
    /// </summary>
    public static class Started
    {
        private static FormPlayer form;

        public static FormPlayer Form
        {
            get
            {
                if (form == null)
                {
                    Properties.Settings.Default.SoundServerAddress = "127.0.0.1";
                    Program.Start();
                    form = (FormPlayer)typeof(Program).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    form.Show();
                    Application.DoEvents();
                }
                return form;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }

    public class StartTests
    {
        [Fact]
        public void FileGivenAtStartIsListedAndPlays()
        {
            using (TempLibrary library = new TempLibrary())
            {
                string wav = library.Wav("Artista - Brano.wav", 5);
                FormPlayer form = Started.Form;
                SongList songlist = Program.Istance.Songlist;
                songlist.Clear();

                Program.Istance.Enqueue(wav, true);

                Assert.True(Wait.Until(() => songlist.Current != null));
                Assert.Equal("Brano", songlist.Current.Title);
                ListView list = Started.Field<ListView>(form, "listViewSongs");
                Assert.Equal("Artista ~ Brano", list.Items[0].Text);
                IPlayer player = Program.Istance.Players[0];
                Assert.True(Wait.Until(() => player.Position > 300));
                Assert.True(player.IsPlaying);
                Assert.True(Wait.Until(() => Started.Field<Label>(form, "labelPlayerPosition").Text != "00:00"));
            }
        }
    }
}
