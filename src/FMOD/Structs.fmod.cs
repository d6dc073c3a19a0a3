/*
 * Mirrors FMOD flag constants and plain structures in managed code; the flag structs only hold
 * uint bit masks, while TAG and VECTOR define field layouts used when marshalling native data.
 */
using System;
using System.Runtime.InteropServices;

namespace FMOD
{
    public struct REVERB_CHANNELFLAGS
    {
        public const uint DIRECTHFAUTO = 0x00000001;
        public const uint ROOMAUTO = 0x00000002;
        public const uint ROOMHFAUTO = 0x00000004;
        public const uint INSTANCE0 = 0x00000010;
        public const uint INSTANCE1 = 0x00000020;
        public const uint INSTANCE2 = 0x00000040;
        public const uint INSTANCE3 = 0x00000080;
        /// <summary>
        /// DEFAULT combines four bits, 0x1 | 0x2 | 0x4 | 0x10, which gives 0x17.
        /// </summary>
        public const uint DEFAULT = (DIRECTHFAUTO | ROOMAUTO | ROOMHFAUTO | INSTANCE0);
    }

    public struct REVERB_FLAGS
    {
        public const uint DECAYTIMESCALE = 0x00000001;
        public const uint REFLECTIONSSCALE = 0x00000002;
        public const uint REFLECTIONSDELAYSCALE = 0x00000004;
        public const uint REVERBSCALE = 0x00000008;
        public const uint REVERBDELAYSCALE = 0x00000010;
        public const uint DECAYHFLIMIT = 0x00000020;
        public const uint ECHOTIMESCALE = 0x00000040;
        public const uint MODULATIONTIMESCALE = 0x00000080;
        /// <summary>
        /// DEFAULT sets the six lowest bits, 0x01 through 0x20, which gives 0x3F; echo and
        /// modulation time scaling stay off.
        /// </summary>
        public const uint DEFAULT = (DECAYTIMESCALE | REFLECTIONSSCALE |                     REFLECTIONSDELAYSCALE | REVERBSCALE | REVERBDELAYSCALE |                     DECAYHFLIMIT);
    }

    public struct TAG
    {
        /// <summary>
        /// Enum fields are marshalled as four-byte unsigned integers and the bool as one byte,
        /// which fixes their native field sizes.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public TAGTYPE type;
        [MarshalAs(UnmanagedType.U4)]
        public TAGDATATYPE datatype;
        public string name;
        /// <summary>
        /// data points into native memory, datalen gives its length, and datatype tells how to read
        /// it.
        /// </summary>
        public IntPtr data;
        public uint datalen;
        [MarshalAs(UnmanagedType.U1)]
        public bool updated;
    }

    public struct VECTOR
    {
        public Single x;
        public Single y;
        public Single z;
    }

}
