/*
 * Declares managed delegate signatures for FMOD native callbacks; each receives raw IntPtr handles
 * and returns a RESULT code back to the native caller.
 */
using System;

namespace FMOD
{
    public delegate RESULT SOUND_NONBLOCKCALLBACK(IntPtr soundraw, RESULT result);
    public delegate RESULT SOUND_PCMREADCALLBACK(IntPtr soundraw, IntPtr data, uint datalen);
    public delegate RESULT SOUND_PCMSETPOSCALLBACK(IntPtr soundraw, Int32 subsound, uint position, TIMEUNIT postype);
    public delegate RESULT SYSTEM_CALLBACK(IntPtr systemraw, SYSTEM_CALLBACKTYPE type, IntPtr commanddata1, IntPtr commanddata2);
}
