/*
 * Mirrors FMOD enumerations in managed code, so member order and values must match the native
 * library; most enums count up from zero, while TIMEUNIT uses explicit bit flags.
 */
namespace FMOD
{
    public enum SPEAKER
    {
        FRONT_LEFT,
        FRONT_RIGHT,
        FRONT_CENTER,
        LOW_FREQUENCY,
        BACK_LEFT,
        BACK_RIGHT,
        SIDE_LEFT,
        SIDE_RIGHT,
        /// <summary>
        /// MAX equals the number of real speakers listed above it: FRONT_LEFT is 0 and SIDE_RIGHT
        /// is 7, so MAX is 8.
        /// </summary>
        MAX,
        /// <summary>
        /// MONO, NULL, SBL and SBR are aliases that reuse the values of FRONT_LEFT, MAX, SIDE_LEFT
        /// and SIDE_RIGHT, so they add no new speakers.
        /// </summary>
        MONO = SPEAKER.FRONT_LEFT,
        NULL = SPEAKER.MAX,
        SBL = SPEAKER.SIDE_LEFT,
        SBR = SPEAKER.SIDE_RIGHT
    }
    public enum SOUNDGROUP_BEHAVIOR
    {
        BEHAVIOR_FAIL,
        BEHAVIOR_MUTE,
        BEHAVIOR_STEALLOWEST
    }
    public enum SPEAKERMAPTYPE
    {
        DEFAULT,
        ALLMONO,
        ALLSTEREO,
        _51_PROTOOLS
    }
    public enum SPEAKERMODE
    {
        RAW,
        MONO,
        STEREO,
        QUAD,
        SURROUND,
        _5POINT1,
        _7POINT1,
        PROLOGIC,
        /// <summary>
        /// MAX is 8 here, one past PROLOGIC at 7.
        /// </summary>
        MAX
    }
    public enum SYSTEM_CALLBACKTYPE
    {
        DEVICELISTCHANGED,
        MEMORYALLOCATIONFAILED,
        THREADCREATED,
        BADDSPCONNECTION,
        BADDSPLEVEL,
        MAX
    }

    public enum TAGDATATYPE
    {
        BINARY,
        INT,
        FLOAT,
        STRING,
        STRING_UTF16,
        STRING_UTF16BE,
        STRING_UTF8,
        CDTOC
    }
    public enum TAGTYPE
    {
        UNKNOWN,
        ID3V1,
        ID3V2,
        VORBISCOMMENT,
        SHOUTCAST,
        ICECAST,
        ASF,
        MIDI,
        PLAYLIST,
        FMOD,
        USER
    }
    /// <summary>
    /// Each value is a single bit, so units can be combined with bitwise OR; for example MS | PCM
    /// is 3.
    /// </summary>
    public enum TIMEUNIT
    {
        MS = 1,
        PCM = 2,
        PCMBYTES = 4,
        RAWBYTES = 8,
        MODORDER = 0x00000100,
        MODROW = 0x00000200,
        MODPATTERN = 0x00000400,
        SENTENCE_MS = 0x00010000,
        SENTENCE_PCM = 0x00020000,
        SENTENCE_PCMBYTES = 0x00040000,
        SENTENCE = 0x00080000,
        SENTENCE_SUBSOUND = 0x00100000,
        BUFFERED = 0x10000000
    }

}
