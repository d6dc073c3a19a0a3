/*
 * Represents playback on a remote sound server through the program's shared client. The
 * constructor selects the server, subscribes to the client's messages and sends Connect. Dispose
 * sends Disconnect and unsubscribes. Position reports and track ends that come back update the
 * playing flag and the duration, and are passed on as StreamPositionChanged and StreamEnded.
 */
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.SoundServer.Protocol;
using Zalvozo.MusicPlayer.Interop.SoundServer;

namespace Zalvozo.MusicPlayer.Players
{
    partial class RemotePlayer : IPlayer, IPlayable
    {
        /// <summary>
        /// Shared with the rest of the program, so the SelectedServer set here applies to everyone
        /// using the client.
        /// </summary>
        private Client client;
        private string serverName;
        private long duration;
        private bool playing;

        public event StreamEndedEvent StreamEnded;
        public event StreamPositionChangedEvent StreamPositionChanged;
        
        public RemotePlayer(string serverName)
        {
            this.serverName = serverName;

            this.client = Program.Instance.SoundServer;
			// While this stays set, the handler accepts this server's messages; if it is changed
			// elsewhere, the handler ignores them.
			this.client.SelectedServer = this.serverName;
            this.client.MessageReceived += new MessageReceivedEvent(client_MessageReceived);

            Message message = new Message(ProtocolHeader.Connect);
            client.Send(message);
        }

        public void Dispose()
        {
            Message message = new Message(ProtocolHeader.Disconnect);
            client.Send(message);

            // A new delegate over the same handler and target removes the one added in the
            // constructor.
            client.MessageReceived -= new MessageReceivedEvent(client_MessageReceived);
        }

        /// <summary>
        /// Only the messages of the selected server are read: PositionChanged carries Position and
        /// Duration in milliseconds, TrackEnded closes the song.
        /// </summary>
        private void client_MessageReceived(object sender, Message message)
        {
            if (client.SelectedServer != serverName)
                return;
            switch (message.Header)
            {
                case ProtocolHeader.PositionChanged:
                    // Any position report marks the stream as playing, and Duration keeps the last
                    // value received.
                    playing = true;
                    // long.Parse throws if the value is not a whole number.
                    duration = long.Parse(message["Duration"]);
                    if (StreamPositionChanged != null)
                        StreamPositionChanged(this, new StreamPositionChangedEventArgs(long.Parse(message["Position"]), duration));
                    break;
                case ProtocolHeader.TrackEnded:
                    playing = false;
                    if (StreamEnded != null)
                        StreamEnded(this);
                    break;
            }
        }

        public void Play()
        {
        }

        public void Play(Song song)
        {
        }

        public void Stop()
        {
        }

        public float Balance
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Shows the server name, for example "Speaker Server @ kitchen".
        /// </summary>
        public string Device
        {
            get
            {
                return "Speaker Server @ " + this.serverName;
            }
        }

        public long Duration
        {
            get
            {
                return duration;
            }
        }

        public bool IsPaused
        {
            get
            {
                // Simply the opposite of playing, so before any message arrives the player reads
                // as paused.
                return !playing;
            }
        }

        public bool IsPlaying
        {
            get
            {
                return playing;
            }
        }

        public float Gain
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public long Position
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public float Volume
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
    }
}
