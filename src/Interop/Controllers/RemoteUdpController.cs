/*
 * Lets remote clients control playback over UDP on the configured ControlPort. A background thread
 * receives messages, records each sender of DISCOVER as a client, and turns request messages into
 * the controller's events. Play(Song) pushes a description of the current song to every recorded
 * client. Dispose sets the disposing flag, interrupts the thread and closes the socket, which ends
 * a Receive that is blocked.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Players;
using Zalvozo.MusicPlayer.Properties;

namespace Zalvozo.MusicPlayer.Interop.Controllers
{
    internal class RemoteUdpController : IController, IPlayable, IDisposable
    {
        // Members
        private bool disposing;
        private Thread threadListener;
        private UdpClient udpListener;

        // Events
        public event BalanceChangedEvent BalanceChanged;
        public event CurrentSongRequestedEvent CurrentSongRequested;
        public event PlayPauseEvent PlayPause;
        public event SkipNextEvent SkipNext;
        public event SkipPreviousEvent SkipPrevious;
        public event VolumeChangedEvent VolumeChanged;

        // Clients
        private List<IPEndPoint> clients = new List<IPEndPoint>();

        public RemoteUdpController()
            : base()
        {
            // If the port cannot be bound, the error is swallowed and no listener thread starts,
            // so the controller raises no events.
            try
            {
                this.udpListener = new UdpClient(Settings.Default.ControlPort);
                this.threadListener = new Thread(new ThreadStart(this.Receive));
                this.threadListener.Start();
            }
            catch
            {
            }
        }

        public void Dispose()
        {
            this.disposing = true;
            if (this.threadListener != null)
                this.threadListener.Interrupt();
            if (this.udpListener != null)
                this.udpListener.Close();
        }

        public void Play() { }

        public void Play(Song song)
        {
            // The parameter is a list of key=value pairs separated by semicolons, and a null song
            // is sent as a title alone.
            RemoteControlMessage message = new RemoteControlMessage(
                RemoteControlMessageType.RESPONSE_CURRENT,
                (song == null) ?
                    "title=(Silence)" :
                    "title=" + song.Title +
                    ";artist=" + song.Artist +
                    ";album=" + song.Album
            );

            foreach (IPEndPoint host in this.clients)
                this.Send(message, host);
        }

        private void Receive()
        {
            // Receive overwrites host with each sender's address, and both the DISCOVER path and
            // the replies use it.
            IPEndPoint host = new IPEndPoint(0, 0);
            RemoteControlMessage message = null;

            while (!disposing)
            {
                message = null;
                // Any receive or parse failure leaves message null, including the one caused when
                // Dispose closes the socket, so the loop moves on and checks disposing again.
                try { message = RemoteControlMessage.FromBinary(this.udpListener.Receive(ref host)); }
                catch { }

                if (message != null)
                {
                    switch (message.MessageType)
                    {
                        case RemoteControlMessageType.DISCOVER:
                            // IPEndPoint compares by address and port, so a repeated DISCOVER from
                            // the same sender adds no duplicate but is still acknowledged.
                            if (!this.clients.Contains(host))
                                this.clients.Add(host);
                            this.Send(new RemoteControlMessage(
                                RemoteControlMessageType.ACKNOWLEDGE),
                                host
                            );
                            break;
                        case RemoteControlMessageType.REQUEST_SKIPNEXT:
                            if (this.SkipNext != null)
                                this.SkipNext(this);
                            break;
                        case RemoteControlMessageType.REQUEST_SKIPPREVIOUS:
                            if (this.SkipPrevious != null)
                                this.SkipPrevious(this);
                            break;
                        case RemoteControlMessageType.REQUEST_PLAYPAUSE:
                            if (this.PlayPause != null)
                                this.PlayPause(this);
                            break;
                        case RemoteControlMessageType.REQUEST_VOLUME:
                            // Volume and balance carry only a direction: "+" passes
                            // double.MaxValue, "-" passes double.MinValue and anything else passes
                            // 0, so the step size is left to the event handler.
                            if (this.VolumeChanged != null)
                                this.VolumeChanged(this,
                                    message.Param == "+" ? double.MaxValue : message.Param == "-" ? double.MinValue : 0
                                );
                            break;
                        case RemoteControlMessageType.REQUEST_BALANCE:
                            if (this.BalanceChanged != null)
                                this.BalanceChanged(this,
                                    message.Param == "+" ? double.MaxValue : message.Param == "-" ? double.MinValue : 0
                                );
                            break;
                        case RemoteControlMessageType.REQUEST_CURRENT:
                            if (this.CurrentSongRequested != null)
                            {
                                // The handler supplies the song through the out argument, and the
                                // reply then goes to every known client, not only to the one that
                                // asked.
                                Song song = new Song();
                                this.CurrentSongRequested(this, out song);
                                this.Play(song);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Send failures are ignored, so one unreachable client does not stop the others from being
        /// sent to.
        /// </summary>
        private void Send(RemoteControlMessage message, IPEndPoint host)
        {
            try
            {
                byte[] buffer = message.ToBinary();
                this.udpListener.Send(buffer, buffer.Length, host);
            }
            catch {}
        }

        public void Stop() { }
    }
}
