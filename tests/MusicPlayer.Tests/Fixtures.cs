using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zalvozo.MusicPlayer.Core;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalvozo.MusicPlayer.Tests
{
    /// <summary>
    /// A music folder and a database file in a new temporary folder, set in the program's settings.
    /// </summary>
    public class TempLibrary : IDisposable
    {
        public readonly string Root;

        static TempLibrary()
        {
            LocalServices();
        }

        /// <summary>
        /// The runner's own configuration is read, not the shipped one: outside services stay on
        /// this machine all the same.
        /// </summary>
        public static void LocalServices()
        {
            Properties.Settings.Default["SoundServerAddress"] = "127.0.0.1";
            Properties.Settings.Default["MusicBrainzUrl"] = "http://127.0.0.1:7880/ws/1/";
        }

        public TempLibrary()
        {
            Database.Destroy();
            Root = Path.Combine(Path.GetTempPath(), "mp-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Root + "Music");
            Properties.Settings.Default.MusicFolder = Root;
            Properties.Settings.Default.DatabaseFilename = Root + "Music" + Path.DirectorySeparatorChar + "music.db";
            Properties.Settings.Default.AutoReplace = true;
        }

        /// <summary>
        /// A mono 8 kHz WAV of the given length, tagged with title and artist when given.
        /// </summary>
        public string Wav(string name, double seconds, string title = null, string artist = null)
        {
            string path = Root + name;
            int samples = (int)(8000 * seconds);
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + samples * 2); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(samples * 2);
                for (int i = 0; i < samples; i++) w.Write((short)(Math.Sin(i / 10.0) * 8000));
            }
            if (title != null)
                using (TagLib.File file = TagLib.File.Create(path))
                {
                    file.Tag.Title = title;
                    file.Tag.Performers = new[] { artist };
                    file.Save();
                }
            return path;
        }

        /// <summary>
        /// A song stored through Database.AddSong, as the program stores one.
        /// </summary>
        public Song Store(string title, string artist, string genre = "Rock")
        {
            Song song = new Song(Wav(Guid.NewGuid().ToString("N") + ".wav", 1, title, artist));
            song.Title = title;
            song.Artist = artist;
            song.Genre = genre;
            Database.AddSong(song);
            return song;
        }

        /// <summary>
        /// Work the program started in the background may still open the database: it is let
        /// finish first.
        /// </summary>
        public void Dispose()
        {
            Wait.Until(() => false, 300);
            Database.Destroy();
            foreach (string file in Directory.GetFiles(Root, "*", SearchOption.AllDirectories))
                File.SetAttributes(file, FileAttributes.Normal);
            Directory.Delete(Root, true);
        }
    }

    public static class Wait
    {
        /// <summary>
        /// Pumps the window messages until the condition holds or the time runs out.
        /// </summary>
        public static bool Until(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }

    public static class Dialogs
    {
        /// <summary>
        /// Answers the next modal window of type T that opens, from the window loop it runs;
        /// stopping the timer returned withdraws the answer.
        /// </summary>
        public static System.Windows.Forms.Timer Answer<T>(Action<T> answer) where T : Form
        {
            return Answer(form => form is T, form => answer((T)form));
        }

        /// <summary>
        /// Answers the next message box with the given result.
        /// </summary>
        public static void AnswerMessageBox(DialogResult result)
        {
            Answer(form => form.GetType().Name == "MessageBoxForm", form => form.DialogResult = result);
        }

        private static System.Windows.Forms.Timer Answer(Func<Form, bool> match, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (match(form) && form.Visible)
                    {
                        timer.Stop();
                        answer(form);
                        return;
                    }
            };
            timer.Start();
            return timer;
        }
    }
}
