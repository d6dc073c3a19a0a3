using System;
using System.Collections.Generic;
using System.Linq;
using FMOD;
using System.Text;
using System.Timers;
using Zalvozo.MusicPlayer.Core;
using Zalvozo.MusicPlayer.Players.Filters;
using Zalvozo.MusicPlayer.Properties;
using System.IO;

namespace Zalvozo.MusicPlayer.Players
{
    /// <summary>
    /// Two-channel FMOD player: each new song plays on the other slot and the two are cross-faded
    /// by a 20 ms timer.
    /// </summary>
    class FmodPlayer : IFmodPlayer, IPlayable
    {
        private FMOD.System system = null;
        private ChannelGroup channelsGroup = null;
        private Channel[] channels = null;
        private Sound[] sounds = null;

        private int activeIndex;
        private bool fadeEnabled;
        private float[] fadeAlpha;
        private float fadeDelta;

        private float balance;
        private float volume;
        private float gain;

        private Song currentSong;
        private Timer timer;
        private long activeDuration;

        private List<IFilter> filters = null;
        private List<uint> plugins = null;

//-----------------------------
//PUBLIC METHODS
//-----------------------------
        public FmodPlayer() : this("") { }

        public FmodPlayer(String deviceName)
        {
            uint version = 0;

            //Crea il sistema fmod
            Error.ErrorCheck(Factory.System_Create(ref system));
            Error.ErrorCheck(system.getVersion(ref version));
            // 0x00042403 is the lowest FMOD Ex version accepted; an older one is reported as an
            // error.
            if (version < 0x00042403) Notifier.NotifyError("Versione del sistema audio FMOD non corretta!", true);
                        
            //Se devono essere utilizzati i device audio esclusivi
            if (deviceName != "")
            {
                // A device name not in the list gives index -1, which is passed to setDriver as
                // is.
                int deviceNumber = (new List<String>(Devices)).IndexOf(deviceName);
                Error.ErrorCheck(system.setDriver(deviceNumber));
            }

            // Two virtual channels are enough for the outgoing and the incoming song during a
            // cross-fade.
            Error.ErrorCheck(system.init(2, INITFLAGS.NORMAL, IntPtr.Zero));
            Error.ErrorCheck(system.createChannelGroup("PPGC", ref channelsGroup));

            channels = new Channel[2];
            sounds = new Sound[2];

            gain = 1.0f;
            volume = Settings.Default.PlayerVolume;
            balance = 0;

            //Istanzio il timer
            timer = new System.Timers.Timer();
            timer.Interval = 20;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);

            activeDuration = 0;

            fadeAlpha = new float[2];
            // Alpha step per tick, e.g. 20 ms over a 2000 ms fade time gives 0.01, so a full fade
            // takes 100 ticks.
            fadeDelta = (float)timer.Interval / Settings.Default.PlayerFadeTime;
            
            filters = new List<IFilter>();
            plugins = new List<uint>();
            LoadPlugins();
        }

        //-----------------------------
        //PROPERTIES
        //-----------------------------
        public float Balance
        {
            get { return balance; }
            set
            {
                balance = value;

                for (int i = 0; i < channels.Length; i++)
                    if (channels[i] != null) channels[i].setPan(value);
            }
        }

        public string Device
        {
            get
            {
                //Ottiene il device sul quale si sta suonando..
                GUID guid = new GUID();
                int driver = 0; 
                Error.ErrorCheck(system.getDriver(ref driver));
                StringBuilder name = new StringBuilder(256);
                Error.ErrorCheck(system.getDriverInfo(driver, name, name.Capacity, ref guid));

                return name.ToString();
            }
        }

        /// <summary>
        /// Uses a temporary FMOD system that is never initialised, so drivers can be listed before
        /// the real system picks one.
        /// </summary>
        public static string[] Devices
        {
            get
            {
                //This function creates a temporary system object and use it to query the number of drivers. 
                //The system object is then released. This is so that the user can set the output driver before 
                //calling System::init, which is necessary for some output modes. (i.e. NOSOUND or WAVWRITER). 
                FMOD.System system = null;
        
                //Crea il sistema fmod
                Error.ErrorCheck(Factory.System_Create(ref system));

                GUID guid = new GUID();
                int numOfDevices = 0;
                Error.ErrorCheck(system.getNumDrivers(ref numOfDevices));
                List<String> names = new List<string>(numOfDevices);
                for (int i = 0; i < numOfDevices; i++)
                {
                    //Ottengo le caratteristiche del dispositivo..
                    StringBuilder name = new StringBuilder(256);
                    Error.ErrorCheck(system.getDriverInfo(i, name, name.Capacity, ref guid));
                    names.Add(name.ToString());
                }

                Error.ErrorCheck(system.close());
                Error.ErrorCheck(system.release());

                return names.ToArray();
            }
        }

        /// <summary>
        /// Ritorna la durata in millisecondi.
        /// </summary>
        public long Duration
        {
            // Cached per song; PlaySong resets it to zero so the next read queries the new sound.
            get
            {
                //E' conveniente distinguere il tempo tramite il metodo della classe system perchè
                //non ci chiama la funzione contemporaneamente ad altre che cercherebbe di accedere alla stessa risorsa.
                if (activeDuration == 0)
                {
                    uint msDuration = 0;
                    Error.ErrorCheck(sounds[activeIndex].getLength(ref msDuration, TIMEUNIT.MS));
                    activeDuration = msDuration;
                }
                return activeDuration;
            }
        }

        public List<IFilter> Filters { get { return filters; } }

        /// <summary>
        /// Ci permette una regolazione supplementare del volume (attenzione però anche il volume è cambiato..)
        /// </summary>
        public float Gain
        {
            // The channel volume is volume × gain × fade alpha; gain scales on top of the user
            // volume.
            get { return gain; }
            set
            {
                gain = value;

                //Imposta automaticamente il valore 
                for (int i = 0; i < channels.Length; i++)
                    if (channels[i] != null) channels[i].setVolume(volume * gain * fadeAlpha[i]);
            }
        }

        public bool IsPaused
        {
            get
            {
                if (channels[activeIndex] == null) return true;

                bool paused = false;
                Error.ErrorCheck(channels[activeIndex].getPaused(ref paused));
                return paused;
            }
        }

        public bool IsPlaying
        {
            get
            {
                if (channels[activeIndex] == null) return false;

                bool playing = false;
                Error.ErrorCheck(channels[activeIndex].isPlaying(ref playing));
                return playing;
            }
        }

        /// <summary>
        /// Errors while reading are swallowed and give 0, so the timer can poll it while a channel
        /// is missing.
        /// </summary>
        public long Position
        {
            get
            {
                uint msPosition = 0;
                try
                {
                    Error.ErrorCheck(channels[activeIndex].getPosition(ref msPosition, TIMEUNIT.MS));
                }
                catch { }
                return msPosition;
            }
            set
            {
                uint msPosition = (uint)value;
                Error.ErrorCheck(channels[activeIndex].setPosition(msPosition, TIMEUNIT.MS));
            }
        }

        public static string Version
        {
            get
            {
                //E' la metodica approvata per effettuare il check fmod 3.75->fmodex

                uint version = 0;
                FMOD.System system = null;
        
                //Crea il sistema fmod
                Error.ErrorCheck(Factory.System_Create(ref system));

                Error.ErrorCheck(system.getVersion(ref version));
                Error.ErrorCheck(system.close());
                Error.ErrorCheck(system.release());

                byte[] versionByte = System.BitConverter.GetBytes(version);
                // The version word is 0xAAAABBCC, read as hexadecimal digits: AAAA the major
                // version, BB the minor and CC the patch, e.g. 0x00042808 gives "4.28.08".
                return (version >> 16).ToString("X") + "." + versionByte[1].ToString("X2") + "." + versionByte[0].ToString("X2");
            }
        }

        public float Volume
        {
            get { return volume; }
            set
            {
                volume = value;
                //Imposta automaticamente il valore 
                for (int i = 0; i < channels.Length; i++)
                    if (channels[i] != null) channels[i].setVolume(volume * gain * fadeAlpha[i]);
            }
        }

//-----------------------------
//PRIVATE METHODS
//-----------------------------

        private void Fade()
        {

            // Raises the active slot's alpha and lowers the other's by fadeDelta, clamped to 0..1;
            // a slot that reaches 0 is stopped and its sound released.
            for (int i = 0; i < channels.Length; i++)
            {
                if (i == activeIndex)
                {
                    fadeAlpha[i] += fadeDelta;
                    if (fadeAlpha[i] > 1.0) fadeAlpha[i] = 1;
                }
                else
                {
                    fadeAlpha[i] -= fadeDelta;
                    if (fadeAlpha[i] <= 0)
                    {
                        fadeAlpha[i] = 0;
                        if (sounds[i] != null) StopChannel(i);
                    }
                }
            }

            // Fading keeps going while any alpha is strictly between 0 and 1.
            fadeEnabled = false;
            for (int i = 0; i < channels.Length; i++)
                if (fadeAlpha[i] != 0 && fadeAlpha[i] != 1)
                {
                    fadeEnabled = true;
                    break;
                }

            //Aggiorna il volume..
            Volume = volume;
        }

        public ChannelGroup GetFmodChannels()
        {
            return channelsGroup;
        }

        public FMOD.System GetFmodSystemHandle()
        {
            return system;
        }

        /// <summary>
        /// Toggles both channels together, based on the active channel's state.
        /// </summary>
        private void Pause()
        {
            //inverte lo stato..
            bool pause = !IsPaused;

            if (channels[0] != null) channels[0].setPaused(pause);
            if (channels[1] != null) channels[1].setPaused(pause);
        }

        public void Play()
        {
            if (IsPlaying) Pause();
            else PlaySong();
        }

        /// <summary>
        /// Riproduce la canzone passata dall'esterno..
        /// </summary>
        public void Play(Song song)
        {
            if (song == null) return;

            //Altrinenti cambia le variabili e lo suona..
            currentSong = song;
            PlaySong();
        }

        

        /// <summary>
        /// Switches to the other slot, so the song that was playing becomes the one fading out.
        /// </summary>
        private void PlaySong()
        {
            //se non c'è nessuna canzone non riproduciamo nulla..
            if (currentSong == null) return;

            //Prende il nuovo valore e avvia il nuovo suono..
            activeIndex = (activeIndex + 1) % 2;
            if (sounds[activeIndex] != null) StopChannel(activeIndex);
            // A file that cannot be opened or played is reported as the engine's error, and the
            // slot keeps no stopped channel of an earlier song, so the player reads as not playing.
            channels[activeIndex] = null;
            Error.ErrorCheck(system.createStream(currentSong.Filename, MODE.SOFTWARE | MODE._2D, ref sounds[activeIndex]));
            Error.ErrorCheck(system.playSound(CHANNELINDEX.FREE, sounds[activeIndex], true, ref channels[activeIndex]));
            channels[activeIndex].setChannelGroup(channelsGroup);

            //Cancello il tempo in millisedondi..
            activeDuration = 0;

            //Fade
            for (int i = 0; i < channels.Length; i++) fadeAlpha[i] = 1.0f;
            // The new slot starts silent and the old one at full, giving a cross-fade; the channel
            // stays paused until the volume is set.
            fadeAlpha[activeIndex] = 0;
            fadeEnabled = true;
            Volume = volume;//reset del volume..

            //Fa ripartire la canzone..
            channels[activeIndex].setPaused(false);
            timer.Start();
        }

        private void LoadPlugins()
        {
            string[] pluginFiles = Directory.GetFiles(Program.GetProgramFolder() + @"plugins", "*.dll");

            foreach (string pluginFile in pluginFiles)
            {
                uint pluginId = 0;
                // 2450 is passed to FMOD as the plugin priority; a missing plugins folder makes
                // GetFiles throw in the constructor.
                Error.ErrorCheck(system.loadPlugin(pluginFile, ref pluginId, 2450));
                plugins.Add(pluginId);
            }
 
        }

        /// <summary>
        /// The timer stops too, and the slots keep no stopped channel, so Play starts the song
        /// again.
        /// </summary>
        public void Stop()
        {
            timer.Stop();
            for( int i = 0; i < channels.Length; i++)
            {
                StopChannel(i);
                channels[i] = null;
            }
        }

        private void StopChannel(int index)
        {
            if (channels[index] != null) channels[index].stop();
            if (sounds[index] != null)
            {
                sounds[index].release();
                sounds[index] = null;
            }
        }

//-----------------------------
//EVENT HANDLERS
//-----------------------------
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            //prende la durata della canzone..
            long duration = Duration;
            long position = Position;            

            if( fadeEnabled) Fade();
            

            // End is signalled one fade time before the real end, so the next song can fade in
            // over the tail of this one, but no earlier than half the song, so a song shorter
            // than the fade is still heard; the timer stops until PlaySong restarts it.
            if (position >= duration - Math.Min(Settings.Default.PlayerFadeTime, duration / 2))
            {
                timer.Stop();
                //Invocazione dell'handler di fine esecuzione..
                if (streamEnded != null) streamEnded(this);
            }
            else
            {
                //Altrimenti prosegue nell'informaione di durata..
                if (streamPositionChanged != null)
                    streamPositionChanged(this, new StreamPositionChangedEventArgs(position, duration));
            }
        }

        /// <summary>
        /// Handler dei delegati statici..
        /// </summary>
        private StreamPositionChangedEvent streamPositionChanged;
        public event StreamPositionChangedEvent StreamPositionChanged
        {
            add
            {
                // The events lock on the player while the timer thread reads the delegate without
                // the lock.
                lock (this)
                {
                    streamPositionChanged += value;
                }
            }
            remove
            {
                lock (this)
                {
                    streamPositionChanged -= value;
                }
            }
        }

        /// <summary>
        /// Handler del delegato di fine playing..
        /// </summary>
        private StreamEndedEvent streamEnded;
        public event StreamEndedEvent StreamEnded
        {
            add
            {
                lock (this)
                {
                    streamEnded += value;
                }
            }
            remove
            {
                lock (this)
                {
                    streamEnded -= value;
                }
            }
        }
    }
}
