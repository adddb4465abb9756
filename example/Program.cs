using System;
using System.Windows.Forms;

namespace ViewSettings.Example
{
    /// <summary>
    /// A device program that fills the screen with one form while the taskbar is hidden.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Opens the form; a tap on it closes it and brings the taskbar back.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            new PreInitForm().Execute(form);

            Label label = new Label();
            label.Text = "Tap to close.";
            label.Dock = DockStyle.Fill;
            label.Click += delegate { form.Close(); };
            form.Controls.Add(label);
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = Screen.PrimaryScreen.Bounds;

            Taskbar taskbar = new Taskbar();
            form.Load += delegate { taskbar.HideByMovingOutOfScreen(); };
            form.Closed += delegate { taskbar.ShowByMovingOnScreen(); };
            Application.Run(form);
        }
    }
}
