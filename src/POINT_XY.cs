using System;

namespace LH_WelviNor_Main
{
    // VTF Data Class.
    // Point XY Class.
    public class POINT_XY
    {
        public double x { get; set; }
        public double y { get; set; }
    }
}
