using System;
using System.Runtime.InteropServices;


namespace ViewSettings
{
    /// <summary>
    /// Helper class to call WinAPI functions.
    /// </summary>
    /// <remarks>
    /// API calls that do not have to deal with the horrors of marshalling are probably able to 
    /// be used without any modification. Also remember that system function parameters should be 
    /// passed as values, not pointers.
    /// </remarks>
    internal class WinApiFunctions
    {

        /// <summary>
        /// Changes the size, position, and Z order of a child, pop-up, or top-level 
        /// window. These windows are ordered according to their appearance on the screen. The topmost window receives the highest rank and is the first 
        /// window in the Z order.
        /// (from http://nanoforge.gotdotnet.com/sdk/platman/doc/coredll/winapi/window/movewindow.htm)
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern IntPtr MoveWindow(IntPtr hwnd, int x, int y, int w, int l, int repaint);

        /// <summary>
        /// Retrieves a handle to the top-level window whose class name and window name match the specified strings. This function does 
        /// not search child windows. This function does not perform a case-sensitive search.
        /// (from http://nanoforge.gotdotnet.com/sdk/platman/doc/coredll/winapi/window/findwindow.htm)
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern IntPtr FindWindowW(string lpClass, string lpWindow);

        /// <summary>
        /// Used on Tablet PC. Does not work at all on Win PPC 2003. Function changes visibility of start menus icon and SIP icon 
        /// with help of flags. Use callback function instead, which works on both managed and unmanaged environments.
        /// PPC 2003 SE: (from http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wcepkbd5/htm/cncondisablingtaskbar.asp)
        /// </summary>
        [DllImport("aygshell.dll", SetLastError = true)]
        public static extern bool SHFullScreen(IntPtr hwnd, int state);

    }
}
