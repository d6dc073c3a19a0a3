// STAND-IN del motore audio FMOD Ex (libreria nativa "fmodex"): non e' il motore reale e non
// produce alcun suono. Tiene lo stato che il programma legge (dispositivi, canali, posizione,
// pausa, volume, parametri dei DSP) e fa scorrere il tempo di riproduzione come farebbe un
// dispositivo, cosi' il codice del player gira senza il motore. Vedi README, "Stand-in".
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace FMOD
{
    public enum RESULT
    {
        OK,
        ERR_FILE_NOTFOUND,
        ERR_FORMAT,
        ERR_INVALID_HANDLE,
        ERR_INVALID_PARAM
    }

    [Flags]
    public enum MODE : uint
    {
        DEFAULT = 0x00000000,
        _2D = 0x00000008,
        SOFTWARE = 0x00000040
    }

    public enum INITFLAGS
    {
        NORMAL = 0x00000000
    }

    public enum CHANNELINDEX
    {
        FREE = -1,
        REUSE = -2
    }

    public enum DSP_TYPE
    {
        UNKNOWN,
        PARAMEQ
    }

    public enum DSP_PARAMEQ
    {
        CENTER,
        BANDWIDTH,
        GAIN
    }

    public enum DSP_FFT_WINDOW
    {
        RECT
    }

    public struct GUID
    {
        public uint Data1;
        public ushort Data2;
        public ushort Data3;
        public byte[] Data4;
    }

    public class Error
    {
        public static void ErrorCheck(RESULT result)
        {
            if (result != RESULT.OK)
                throw new ApplicationException("FMOD error! " + result);
        }
    }

    public class Factory
    {
        public static RESULT System_Create(ref System system)
        {
            system = new System();
            return RESULT.OK;
        }
    }

    public class System
    {
        // Due dispositivi d'uscita finti, cosi' MultipleDevice crea un secondo player
        private static readonly string[] drivers = { "Uscita audio principale", "Uscita audio secondaria" };
        private int driver;
        private readonly List<DSP> dsps = new List<DSP>();
        private uint nextPlugin;

        public RESULT getVersion(ref uint version)
        {
            version = VERSION.number;
            return RESULT.OK;
        }

        public RESULT getNumDrivers(ref int numdrivers)
        {
            numdrivers = drivers.Length;
            return RESULT.OK;
        }

        public RESULT getDriverInfo(int id, StringBuilder name, int namelen, ref GUID guid)
        {
            if (id < 0 || id >= drivers.Length) return RESULT.ERR_INVALID_PARAM;
            name.Length = 0;
            name.Append(drivers[id].Length < namelen ? drivers[id] : drivers[id].Substring(0, namelen - 1));
            guid = new GUID { Data1 = (uint)id + 1 };
            return RESULT.OK;
        }

        public RESULT getDriver(ref int driver)
        {
            driver = this.driver;
            return RESULT.OK;
        }

        /// <summary>
        /// -1 sceglie il dispositivo predefinito, come nel motore reale.
        /// </summary>
        public RESULT setDriver(int driver)
        {
            if (driver < -1 || driver >= drivers.Length) return RESULT.ERR_INVALID_PARAM;
            this.driver = driver < 0 ? 0 : driver;
            return RESULT.OK;
        }

        /// <summary>
        /// Only maxchannels is checked here; unlike FMOD, no output device is opened.
        /// </summary>
        public RESULT init(int maxchannels, INITFLAGS flags, IntPtr extradriverdata)
        {
            return maxchannels > 0 ? RESULT.OK : RESULT.ERR_INVALID_PARAM;
        }

        public RESULT close()
        {
            return RESULT.OK;
        }

        public RESULT release()
        {
            dsps.Clear();
            return RESULT.OK;
        }

        public RESULT createChannelGroup(string name, ref ChannelGroup channelgroup)
        {
            channelgroup = new ChannelGroup();
            return RESULT.OK;
        }

        /// <summary>
        /// Lo stand-in non carica codice nativo: registra il plugin e ne restituisce l'handle.
        /// </summary>
        public RESULT loadPlugin(string filename, ref uint handle, uint priority)
        {
            if (!global::System.IO.File.Exists(filename)) return RESULT.ERR_FILE_NOTFOUND;
            handle = ++nextPlugin;
            return RESULT.OK;
        }

        public RESULT createStream(string name, MODE mode, ref Sound sound)
        {
            sound = null;
            if (!global::System.IO.File.Exists(name)) return RESULT.ERR_FILE_NOTFOUND;
            try
            {
                // Only the duration is read, through TagLib, and any TagLib failure gives
                // ERR_FORMAT; FMOD itself opens the file for decoding.
                using (TagLib.File file = TagLib.File.Create(name))
                    sound = new Sound((uint)file.Properties.Duration.TotalMilliseconds);
            }
            catch
            {
                return RESULT.ERR_FORMAT;
            }
            return RESULT.OK;
        }

        public RESULT playSound(CHANNELINDEX channelid, Sound sound, bool paused, ref Channel channel)
        {
            channel = null;
            if (sound == null) return RESULT.ERR_INVALID_HANDLE;
            channel = new Channel(sound.Length, paused);
            return RESULT.OK;
        }

        public RESULT createDSPByType(DSP_TYPE type, ref DSP dsp)
        {
            dsp = new DSP(this);
            return RESULT.OK;
        }

        public RESULT addDSP(DSP dsp, ref DSPConnection connection)
        {
            dsps.Add(dsp);
            connection = new DSPConnection();
            return RESULT.OK;
        }

        internal void RemoveDSP(DSP dsp)
        {
            dsps.Remove(dsp);
        }
    }

    public class Sound
    {
        private readonly uint length;

        internal Sound(uint length)
        {
            this.length = length;
        }

        internal uint Length
        {
            get { return length; }
        }

        public RESULT getLength(ref uint length, TIMEUNIT lengthtype)
        {
            if (lengthtype != TIMEUNIT.MS) return RESULT.ERR_INVALID_PARAM;
            length = this.length;
            return RESULT.OK;
        }

        /// <summary>
        /// Does nothing here, while FMOD frees the sound.
        /// </summary>
        public RESULT release()
        {
            return RESULT.OK;
        }
    }

    /// <summary>
    /// La posizione e' il tempo di riproduzione trascorso (senza le pause), fermo alla durata.
    /// </summary>
    public class Channel
    {
        private readonly uint length;
        private readonly Stopwatch clock = new Stopwatch();
        private long start;
        private bool paused;
        private bool stopped;

        internal Channel(uint length, bool paused)
        {
            this.length = length;
            this.paused = paused;
            if (!paused) clock.Start();
        }

        private uint Position
        {
            get { return (uint)Math.Min(length, start + clock.ElapsedMilliseconds); }
        }

        public RESULT getPosition(ref uint position, TIMEUNIT postype)
        {
            if (stopped) return RESULT.ERR_INVALID_HANDLE;
            position = Position;
            return RESULT.OK;
        }

        public RESULT setPosition(uint position, TIMEUNIT postype)
        {
            if (stopped) return RESULT.ERR_INVALID_HANDLE;
            if (position > length) return RESULT.ERR_INVALID_PARAM;
            start = position;
            clock.Reset();
            if (!paused) clock.Start();
            return RESULT.OK;
        }

        public RESULT getPaused(ref bool paused)
        {
            paused = this.paused;
            return RESULT.OK;
        }

        public RESULT setPaused(bool paused)
        {
            this.paused = paused;
            if (paused) clock.Stop();
            else if (!stopped) clock.Start();
            return RESULT.OK;
        }

        public RESULT isPlaying(ref bool isplaying)
        {
            isplaying = !stopped && Position < length;
            return RESULT.OK;
        }

        /// <summary>
        /// The volume is ignored here, while FMOD sets the channel's volume.
        /// </summary>
        public RESULT setVolume(float volume)
        {
            return RESULT.OK;
        }

        public RESULT setPan(float pan)
        {
            return (pan < -1 || pan > 1) ? RESULT.ERR_INVALID_PARAM : RESULT.OK;
        }

        /// <summary>
        /// The group is ignored here, while FMOD moves the channel into it.
        /// </summary>
        public RESULT setChannelGroup(ChannelGroup channelgroup)
        {
            return RESULT.OK;
        }

        public RESULT stop()
        {
            stopped = true;
            clock.Stop();
            return RESULT.OK;
        }
    }

    public class ChannelGroup
    {
        /// <summary>
        /// Lo stand-in non emette suono: lo spettro e' silenzio.
        /// </summary>
        public RESULT getSpectrum(float[] spectrumarray, int numvalues, int channeloffset, DSP_FFT_WINDOW windowtype)
        {
            if (spectrumarray == null || numvalues > spectrumarray.Length || channeloffset < 0) return RESULT.ERR_INVALID_PARAM;
            Array.Clear(spectrumarray, 0, numvalues);
            return RESULT.OK;
        }
    }

    public class DSP
    {
        private readonly System system;
        private readonly Dictionary<int, float> parameters = new Dictionary<int, float>();

        internal DSP(System system)
        {
            this.system = system;
        }

        /// <summary>
        /// Values are only stored here; in FMOD they change the filter applied to the sound.
        /// </summary>
        public RESULT setParameter(int index, float value)
        {
            parameters[index] = value;
            return RESULT.OK;
        }

        public RESULT remove()
        {
            system.RemoveDSP(this);
            return RESULT.OK;
        }

        public RESULT release()
        {
            return RESULT.OK;
        }
    }

    public class DSPConnection
    {
    }
}
