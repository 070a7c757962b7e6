/*
 * Window-style numbers: GWL_STYLE is the Win32 style index, the other three single-bit masks.
 */
namespace LH_WelviNor_Main
{
    class SYSTEM
    {
        public const int GWL_STYLE      = -16;
        public const int WS_MINIMIZEBOX = 131072;
        public const int WS_MAXIMIZEBOX = 65536;
        public const int WS_CLOSE       = 524288;
    }
}
