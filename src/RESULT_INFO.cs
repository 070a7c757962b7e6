/*
 * An info entry of a result block, numbered from 1 in read order.
 */
namespace LH_WelviNor_Main
{
    // Result Info Class.
    public class RESULT_INFO
    {
        public int r_no { get; set; }
        public string r_list { get; set; }
    }
}
