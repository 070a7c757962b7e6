/*
 * Bit flags for length, angle and temperature; TOTAL ORs all three: 1|2|4 = 7.
 */
namespace LH_WelviNor_Main
{
    class MODIFY
    {
        public const int LENGTH = 0x01;
        public const int ANGLE  = 0x02;
        public const int TEMP   = 0x04;
        public const int NON    = 0x00;
        public const int TOTAL  = 0x07;
    }

}
