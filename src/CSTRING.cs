/*
 * Holds a string a called method fills, such as Save_FileDialog's path.
 */
using System;

namespace LH_WelviNor_Main
{
    // Copy Helper.
    public class CSTRING
    {
        public String str { get; set; }
    }
}
