/*
 * One entry of a Combo list: the id i_id with its text r_list.
 */
namespace LH_WelviNor_Main
{
    // COMBO Class.
    public class COMBO_DATA
    {
        public int i_id { get; set; }
        public string r_list { get; set; }
    }
}
