using System;
using System.Runtime.InteropServices;

namespace AssemblyCmdX
{
    /// <summary>
    /// The user32.dll window functions that Program uses to find the cache viewer's list and fit
    /// its columns.
    /// </summary>
    static class Win32
    {
        /// <summary>
        /// Finds a top-level window by class name and title; null matches any.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string className, string windowName);

        /// <summary>
        /// Finds the first child of parent after childAfter (IntPtr.Zero: from the first) by class
        /// name and title; null matches any.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);

        /// <summary>
        /// Sends msg to the window and returns its answer; Program sends LVM_SETCOLUMNWIDTH.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);
    }
}
