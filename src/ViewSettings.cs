using System;
using System.Windows.Forms;

namespace ViewSettings
{
    /// <summary>
    /// Settings for the main window.
    /// </summary>
    public class PreInitForm
    {
        /// <summary>
        /// Settings to apply to the form before the components are initialized.
        /// </summary>
        public void Execute(Form form)
        {
            // These are set before components initialize so the layout is built for a borderless,
            // menuless window.
            form.FormBorderStyle = FormBorderStyle.None;                //No border
            form.Menu            = null;                                //No menu
            form.ControlBox      = false;                               //Does not support control box
            form.WindowState     = FormWindowState.Normal;              //Opens in normal state
        }
    }

    /// <summary>
    /// SwHide is zero, so it cannot be tested as a bit, and SwRestore equals ShowTaskbar combined
    /// with HideSipButton.
    /// </summary>
    [Flags]
    public enum FullScreenFlags
    {
        /// <summary>
        /// Restores taskbar and then hides it.
        /// </summary>
        SwHide = 0x0000,

        /// <summary>
        /// Restores or shows taskbar.
        /// </summary>
        ShowTaskbar = 0x0001,

        /// <summary>
        /// Hides taskbar.
        /// </summary>
        HideTaskbar = 0x0002,

        /// <summary>
        /// Show Soft Input Panel button.
        /// </summary>
        ShowSipButton = 0x0004,

        /// <summary>
        /// Hide Soft Input Panel button.
        /// </summary>
        HideSipButton = 0x0008,

        /// <summary>
        /// Restore application, but without showing taskbar.
        /// </summary>
        SwRestore = 0x0009,

        ShowStartIcon = 0x0010,
        HideStartIcon = 0x0020
    };

    /// <summary>
    /// Deals with the taskbar.
    /// </summary>
    public class Taskbar
    {
        private readonly string _taskbarWindowClass = "HHTaskBar";

        /// <summary>
        /// Displays the taskbar by moving it on screen.
        /// </summary>
        public void ShowByMovingOnScreen()
        {
            //Does not work on pocketpc.
            if (!PlatformDetection.IsPocketPC())
            {
                // The taskbar height is taken as whatever the working area leaves uncovered; if
                // nothing is reserved this is zero and the move becomes a zero-height window.
                int barHeight = Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
                // Places the bar flush against the bottom edge, e.g. 320 high with a 26-pixel bar
                // gives y = 294.
                MoveVertical(0, Screen.PrimaryScreen.Bounds.Height - barHeight, Screen.PrimaryScreen.Bounds.Width, barHeight, true);
            }
        }

        /// <summary>
        /// Hides the taskbar by moving it off screen.
        /// </summary>
        public void HideByMovingOutOfScreen()
        {
            //Does not work on pocketpc.
            if (!PlatformDetection.IsPocketPC())
            {
                // Same height as when shown, so a later show restores it unchanged.
                int barHeight = Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
                // Top edge at the full screen height puts the whole bar just below the visible
                // area.
                MoveVertical(0, Screen.PrimaryScreen.Bounds.Height, Screen.PrimaryScreen.Bounds.Width, barHeight, true);
            }
        }

        /// <summary>
        /// Moves the taskbar window to the given position and size.
        /// </summary>
        private void MoveVertical(int x, int y, int width, int height, bool redraw)
        {
            // The native call takes an integer for repaint, so the flag is mapped to 1 or 0.
            int redrawOption = 1;
            if (!redraw)
            {
                redrawOption = 0;
            }
            // Found by window class name only; if no window matches, the handle is zero and the
            // move has no target.
            IntPtr hWnd = WinApiFunctions.FindWindowW(_taskbarWindowClass, null);
            WinApiFunctions.MoveWindow(hWnd, x, y, width, height, redrawOption);
        }
    }
}
