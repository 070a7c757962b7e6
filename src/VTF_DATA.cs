/*
 * Pairs an index with an array of VTF_CORE; data is null until set.
 */
namespace LH_WelviNor_Main
{
    // VTF DATA Class.
    public class VTF_DATA
    {
        public int index { get; set; }
        public VTF_CORE[] data { get; set; }
    }
}
