// Stand-in for the gauge's communication library (namespace LHBasic: the link to the gauge),
// written for this project. Opening the link succeeds when a gauge answers, that is when the
// memory file named by LH_GAUGE_FILE exists; the stand-in's gauge answers on any port.
namespace LHBasic
{
    public class LHPort
    {
        private int m_port = -1;

        /// <summary>
        /// Opens the link on port (the COM number less one); true = no gauge answers.
        /// </summary>
        public bool Open(int port)
        {
            Close();
            if (LHMemory.Get_Path() == null) return true;
            m_port = port;
            return false;
        }

        public void Close()
        {
            m_port = -1;
        }

        /// <summary>
        /// The gauge's memory as it is now, or null when the link is closed or the gauge is gone.
        /// </summary>
        internal LHMemory Read()
        {
            if (m_port < 0) return null;
            return LHMemory.Read();
        }
    }
}
