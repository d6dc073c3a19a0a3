using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Message = Zalvozo.MusicPlayer.SoundServer.Protocol.Message;
using Xunit;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Core.DataBinders;
using Zalvozo.MusicPlayer.Forms;
using Zalvozo.MusicPlayer.Forms.Viewers;
using Zalvozo.MusicPlayer.Interop.Controllers;
using Zalvozo.MusicPlayer.Players;
using Zalvozo.MusicPlayer.SoundServer.Protocol;
using Zalvozo.MusicPlayer.Threading;

namespace Zalvozo.MusicPlayer.Tests
{
    public class ServicesTests
    {
        /// <summary>
        /// Base address of the local MusicBrainz server; it is written to the MusicBrainzUrl
        /// setting so the binder queries it.
        /// </summary>
        private const string SERVICE = "http://127.0.0.1:7881/ws/1/";

        [Fact]
        public void MusicBrainzFillsTheTagsAndTakesTheNextResultOnASecondLoad()
        {
            MusicBrainz.MusicBrainzServer server = new MusicBrainz.MusicBrainzServer(SERVICE, "catalogue.xml");
            server.Start();
            try
            {
                Properties.Settings.Default["MusicBrainzUrl"] = SERVICE;
                ISongBinder binder = MusicBrainzBinder.Create();
                Song song = new Song();
                song.Title = "COMFORTABLY NUMB";
                song.Artist = "Pink Floyd";
                binder.Load(song);
                // The title comes back with the catalogue's casing, replacing the upper-case one
                // given.
                Assert.Equal(new[] { "Comfortably numb", "Pink Floyd", "The Wall", "6", "Rock", "1979" },
                    new[] { song.Title, song.Artist, song.Album, song.Tracknumber, song.Genre, song.Year });

                // A second Load on the same song takes the next search result, with another album,
                // track and year. A third Load has no result left and throws.
                binder.Load(song);
                Assert.Equal(new[] { "Pulse", "12", "1995" }, new[] { song.Album, song.Tracknumber, song.Year });
                Assert.ThrowsAny<Exception>(() => binder.Load(song));

                // An "&" stays in the search; a genre tag right after a tag read still counts.
                Song ampersand = new Song();
                ampersand.Title = "Rock & roll";
                ampersand.Artist = "Led Zeppelin";
                // The "&" must reach the server as part of the title for this song to match.
                binder.Load(ampersand);
                Assert.Equal(new[] { "IV", "4", "Rock" }, new[] { ampersand.Album, ampersand.Tracknumber, ampersand.Genre });

                Song missing = new Song();
                missing.Title = "Brano che non esiste";
                Exception error = null;
                // Loaded through SetBinder and StartLoad, the failure is reported by the Error
                // event rather than thrown, and its message names musicbrainz.
                missing.Error += (s, e) => error = e;
                missing.SetBinder(binder);
                missing.StartLoad();
                Assert.True(Wait.Until(() => error != null));
                Assert.Contains("musicbrainz", error.Message);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void SoundServerShowsInTheMenuAndADeviceConnectsARemotePlayer()
        {
            // A server named "stanza" on the configured port. The menu has up to 8 seconds to show
            // it with its two device entries.
            global::SoundServer.SoundServer server = new global::SoundServer.SoundServer(Properties.Settings.Default.SoundServerPort, "stanza");
            server.Start();
            try
            {
                FormPlayer form = Started.Form;
                ToolStripMenuItem menu = Started.Field<ToolStripMenuItem>(form, "menuAppSoundServer");
                Assert.True(Wait.Until(() => menu.DropDownItems.Count > 0 && menu.DropDownItems[0].Text == "stanza" && ((ToolStripMenuItem)menu.DropDownItems[0]).DropDownItems.Count == 2, 8000));
                ToolStripMenuItem serverItem = (ToolStripMenuItem)menu.DropDownItems[0];
                Assert.Contains("Connected clients: 0", serverItem.ToolTipText);
                // A client stopped while it waits for an answer has ended once Stop returns.
                Interop.SoundServer.Client other = new Interop.SoundServer.Client();
                other.Start();
                // The client's private listener thread is read before Stop, so IsAlive can be
                // checked once Stop has returned.
                System.Threading.Thread listener = Started.Field<System.Threading.Thread>(other, "listener");
                Wait.Until(() => false, 300);
                other.Stop();
                Assert.False(listener.IsAlive);
                // Discovery runs on the client's listener thread: the menu is built on the window's.
                Assert.False(serverItem.DropDown.InvokeRequired);
                Assert.Equal(new[] { "Uscita principale", "Cuffie" }, new[] { serverItem.DropDownItems[0].Text, serverItem.DropDownItems[1].Text });

                // Clicking the second device connects to it. The server then counts one client,
                // and a RemotePlayer joins both Players and Playables.
                serverItem.DropDownItems[1].PerformClick();
                Assert.True(Wait.Until(() => server.Clients == 1));
                RemotePlayer remote = (RemotePlayer)Program.Instance.Players.Find(p => p is RemotePlayer);
                Assert.Contains(remote, Program.Instance.Playables);

                // Position and end messages of the selected server reach the remote player.
                List<long> positions = new List<long>();
                bool ended = false;
                remote.StreamPositionChanged += (s, e) => positions.Add(e.CurrentPosition);
                remote.StreamEnded += s => ended = true;
                // connector is the UDP socket of the program's SoundServer client; the messages
                // below are sent straight to its local port from a loopback socket.
                UdpClient connector = Started.Field<UdpClient>(Program.Instance.SoundServer, "connector");
                using (UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    IPEndPoint client = new IPEndPoint(IPAddress.Loopback, ((IPEndPoint)connector.Client.LocalEndPoint).Port);
                    byte[] position = new Message(ProtocolHeader.PositionChanged, new Dictionary<string, string> { { "Position", "1500" }, { "Duration", "9000" } }).ToByteArray();
                    peer.Send(position, position.Length, client);
                    Assert.True(Wait.Until(() => positions.Count == 1));
                    // Duration is taken from the position message, and the player counts as
                    // playing once it arrives; TrackEnded clears that.
                    Assert.Equal(9000, remote.Duration);
                    Assert.True(remote.IsPlaying);
                    byte[] end = new Message(ProtocolHeader.TrackEnded).ToByteArray();
                    peer.Send(end, end.Length, client);
                    Assert.True(Wait.Until(() => ended));
                    Assert.False(remote.IsPlaying);
                }

                // A second click on the same device disconnects it, and the remote player leaves
                // Players.
                serverItem.DropDownItems[1].PerformClick();
                Assert.True(Wait.Until(() => server.Clients == 0));
                Assert.DoesNotContain(remote, Program.Instance.Players);
            }
            finally
            {
                server.Stop();
            }
        }

        /// <summary>
        /// Sends a remote-control request to the controller's port on loopback. Only DISCOVER and
        /// REQUEST_CURRENT wait for an answer; every other type returns null at once. The socket's
        /// ReceiveTimeout limits how long the wait lasts.
        /// </summary>
        private static RemoteControlMessage Ask(UdpClient remote, RemoteControlMessageType type, string param = null)
        {
            byte[] request = new RemoteControlMessage(type, param).ToBinary();
            remote.Send(request, request.Length, new IPEndPoint(IPAddress.Loopback, Properties.Settings.Default.ControlPort));
            if (type != RemoteControlMessageType.DISCOVER && type != RemoteControlMessageType.REQUEST_CURRENT)
                return null;
            IPEndPoint from = null;
            return RemoteControlMessage.FromBinary(remote.Receive(ref from));
        }

        [Fact]
        public void RemoteControlAnswersOverUdp()
        {
            Properties.Settings.Default.ControlPort = 17801;
            RemoteUdpController controller = new RemoteUdpController();
            Song current = new Song("x.mp3");
            current.Title = "Uno";
            current.Artist = "Rossi";
            int skips = 0;
            double volume = 0;
            controller.SkipNext += s => skips++;
            controller.SkipPrevious += s => skips += 10;
            controller.VolumeChanged += (s, v) => volume = v;
            // The handler hands back the current song through the out parameter.
            controller.CurrentSongRequested += (object s, out Song song) => song = current;
            using (UdpClient remote = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                remote.Client.ReceiveTimeout = 3000;
                Assert.Equal(RemoteControlMessageType.ACKNOWLEDGE, Ask(remote, RemoteControlMessageType.DISCOVER).MessageType);
                Ask(remote, RemoteControlMessageType.REQUEST_SKIPNEXT);
                // "+" raises VolumeChanged with double.MaxValue, as checked below.
                Ask(remote, RemoteControlMessageType.REQUEST_VOLUME, "+");
                RemoteControlMessage answer = Ask(remote, RemoteControlMessageType.REQUEST_CURRENT);
                Assert.Equal(RemoteControlMessageType.RESPONSE_CURRENT, answer.MessageType);
                // The answer has the form "title=...;artist=...;album=", with album empty because
                // the song has none.
                Assert.Equal("title=Uno;artist=Rossi;album=", answer.Param);
                Assert.Equal(1, skips);
                Assert.Equal(double.MaxValue, volume);

                // A new song goes to every client that said hello.
                controller.Play(null);
                IPEndPoint from = null;
                Assert.Equal("title=(Silence)", RemoteControlMessage.FromBinary(remote.Receive(ref from)).Param);
            }
            controller.Dispose();

            // Without java the bridge does not start, and the start goes on.
            Started.Form.ToString();
            string path = Environment.GetEnvironmentVariable("PATH");
            Properties.Settings.Default.ControlEnabled = true;
            Properties.Settings.Default.SoundServerEnabled = false;
            // PATH points to a folder that does not exist, so java cannot be found. The sound
            // server is disabled, so Services must end up empty.
            Environment.SetEnvironmentVariable("PATH", "/nessuna");
            try
            {
                // InitializeServices is not public, so it is invoked through reflection.
                typeof(Program).GetMethod("InitializeServices", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Program.Instance, null);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Properties.Settings.Default.ControlEnabled = false;
                Properties.Settings.Default.SoundServerEnabled = true;
            }
            Assert.Empty(Program.Instance.Services);
        }

        [Fact]
        public void MessagesRoundTripAndRejectWhatTheyCannotRead()
        {
            // A message with two fields round-trips; the "|" inside a value survives.
            Message message = new Message(ProtocolHeader.Bonjour, new Dictionary<string, string> { { "HostName", "sala" }, { "Devices", "a|b" } });
            Message read = Message.Parse(message.ToByteArray(), message.ToByteArray().Length);
            Assert.Equal(ProtocolHeader.Bonjour, read.Header);
            Assert.Equal("a|b", read["Devices"]);
            byte[] bad = Encoding.UTF8.GetBytes("xsenza valore;a=1=2;k=v;k=w;");
            // The first byte becomes the Error header, and the rest is the body. It holds a pair
            // with no "=", a pair with two, and key k twice; only "k=v;" is kept, and "a" is
            // absent.
            bad[0] = (byte)ProtocolHeader.Error;
            read = Message.Parse(bad, bad.Length);
            Assert.Equal("k=v;", read.Body);
            Assert.Throws<KeyNotFoundException>(() => read["a"]);
            // An empty buffer parses to the header None.
            Assert.Equal(ProtocolHeader.None, Message.Parse(new byte[0], 0).Header);

            RemoteControlMessage control = RemoteControlMessage.FromBinary(new RemoteControlMessage(RemoteControlMessageType.REQUEST_BALANCE, "-").ToBinary());
            Assert.Equal(RemoteControlMessageType.REQUEST_BALANCE, control.MessageType);
            Assert.Equal("-", control.Param);
            // Four zero bytes are rejected, and so is a valid message cut down to 10 bytes.
            Assert.Throws<InvalidRemoteControlMessage>(() => RemoteControlMessage.FromBinary(new byte[4]));
            byte[] truncated = new RemoteControlMessage(RemoteControlMessageType.REQUEST_BALANCE, "--").ToBinary();
            Array.Resize(ref truncated, 10);
            Assert.Throws<InvalidRemoteControlMessage>(() => RemoteControlMessage.FromBinary(truncated));
        }

        [Fact]
        public void CopyTurnsFlacIntoTaggedMp3WithTheCover()
        {
            using (TempLibrary library = new TempLibrary())
            {
                // A name other than "Artist - Title": the copy is renamed before the cover goes in.
                string flac = library.Root + "01 traccia.flac";
                // Encodes the generated WAV to FLAC with the flac tool: -s is silent, -f
                // overwrites, and -o names the output.
                Process.Start("flac", "-s -f -o \"" + flac + "\" \"" + library.Wav("uno.wav", 1) + "\"").WaitForExit();
                Song song = new Song(flac);
                song.Load();
                song.Title = "Uno";
                song.Artist = "Rossi";
                song.Album = "Disco";
                string covers = library.Root + "Resources" + Path.DirectorySeparatorChar + "Album" + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(covers);
                // A 4x4 cover named "Artist - Album" for the song's tags.
                new System.Drawing.Bitmap(4, 4).Save(covers + "Rossi - Disco.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                Directory.CreateDirectory(library.Root + "copia");

                // The chosen folder is saved with the settings: the cover option is set after it.
                AsynchronousCopyAction copy = new AsynchronousCopyAction(new List<Song> { song }, library.Root + "copia");
                Properties.Settings.Default.ExportThumbnail = true;
                bool ended = false;
                copy.ActionEnded += s => ended = true;
                copy.Start();
                Assert.True(Wait.Until(() => ended, 20000));
                Properties.Settings.Default.ExportThumbnail = false;
                // An empty Report is expected after the copy.
                Assert.Equal("", copy.Report);

                // With no songs the copy says so and ends.
                AsynchronousCopyAction none = new AsynchronousCopyAction(null, library.Root + "copia");
                bool noneEnded = false;
                none.ActionEnded += s => noneEnded = true;
                // The message box for the empty list is answered with OK before Start, so the
                // action can end.
                Dialogs.AnswerMessageBox(DialogResult.OK);
                none.Start();
                Assert.True(Wait.Until(() => noneEnded));

                // The copy is named from the tags, "Rossi - Uno.mp3", not from the source's file
                // name.
                using (TagLib.File mp3 = TagLib.File.Create(library.Root + "copia" + Path.DirectorySeparatorChar + "Rossi - Uno.mp3"))
                {
                    // TagLib may report the type as taglib/mp3, so that is mapped to audio/mpeg
                    // before comparing.
                    Assert.Equal("audio/mpeg", mp3.MimeType.Replace("taglib/mp3", "audio/mpeg"));
                    Assert.Equal("Uno", mp3.Tag.Title);
                    Assert.Equal("Rossi", mp3.Tag.FirstPerformer);
                    // Exactly one picture: the album cover.
                    Assert.Single(mp3.Tag.Pictures);
                }
            }
        }

        [Fact]
        public void PhotoManagerStartsWithTheAlbumAndItsOutputFolder()
        {
            using (TempLibrary library = new TempLibrary())
            {
                // Before any song there is no artist to hand it.
                new PhotoViewer(new PictureBox()).StartManager();
                PhotoViewer viewer = new PhotoViewer(new PictureBox());
                // With a preferred album set, StartManager must lead to Resources/Album being
                // created within 10 seconds.
                viewer.SetPreferredAlbum("Rossi", "Disco");
                viewer.StartManager();
                Assert.True(Wait.Until(() => Directory.Exists(library.Root + "Resources" + Path.DirectorySeparatorChar + "Album"), 10000));
            }
        }
    }
}
