using System;

using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace LH_WelviNor_Main
{
    class Window_Style
    {
        [DllImport("USER32.DLL")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("USER32.DLL")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Clears the style bits given in mode from the window. Call it once the HWND exists, e.g.
        /// from SourceInitialized; before that the handle is zero.
        /// </summary>
        public void SourceInitialized(Window window, int mode)
        {
            IntPtr hWnd = new WindowInteropHelper(window).Handle;

            // GWL_STYLE selects the window style word. It is read first so that only the bits in
            // mode change.
            int temp_WindowStyle = GetWindowLong(hWnd, SYSTEM.GWL_STYLE);
            temp_WindowStyle &= ~mode;
            SetWindowLong(hWnd, SYSTEM.GWL_STYLE, temp_WindowStyle);
        }
    }
}
