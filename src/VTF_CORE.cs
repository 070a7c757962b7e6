/*
 * Plain holder of a point list and three doubles; data is null until set.
 */
using System.Collections.Generic;

namespace LH_WelviNor_Main
{
    // VTF CORE Class.
    public class VTF_CORE
    {
        public List<POINT_XY> data { get; set; }
        public double up { get; set; }
        public double down { get; set; }
        public double max { get; set; }
    }
}
