/*
 * Version constants for the FMOD engine, plus helpers that add and subtract 64-bit values kept as
 * high and low 32-bit words.
 */
using System.Security;



namespace FMOD
{
    public class VERSION
    {
    
        public const int    number       = 0x00042808;

        public const string dll          = "fmodex";
    }
    

    /*
            TYPEDEFS AND STRUCTS
        */

    public class DELAYTYPE_UTILITY
    {
        void FMOD_64BIT_ADD(ref uint hi1, ref uint lo1, uint hi2, uint lo2)
        {
            // Carry is tested before lo1 changes: 0xFFFFFFFF plus 1 wraps to 0, below lo1, so hi1
            // gains one.
            hi1 += (uint)(hi2 + (lo1 + lo2 < lo1 ? 1 : 0));
            lo1 += lo2;
        }     
        void FMOD_64BIT_SUB(ref uint hi1, ref uint lo1, uint hi2, uint lo2)
        {
            hi1 -= (uint)(hi2 + (lo1 - lo2 > lo1 ? 1 : 0));
            lo1 -= lo2;
        }
    }
}
