/*
 * Wraps the WinForms Application.DoEvents call, which processes queued window messages before
 * returning.
 */
namespace LH_WelviNor_Main
{
    internal class DO_EVENTS
    {
        public void DoEvents()
        {
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
