// Stand-in for the gauge's communication library (namespace LHApi), written for this project:
// the gauge's identity as Read_Head answers it.
namespace LHApi
{
    public class LHHead
    {
        public string machine { get; set; }
        public string code_no { get; set; }
        public string serial { get; set; }
        public string version { get; set; }
        public string user { get; set; }
    }
}
