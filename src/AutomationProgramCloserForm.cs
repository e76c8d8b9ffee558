/*
 * Modal wait dialog that closes itself once no window titled "Au3.Main" exists. A timer, started
 * when the form is first shown, polls for that window on each tick. The designer's Cancel button
 * lets the user stop waiting.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AutoActionsEditor
{
    public partial class AutomationProgramCloserForm : Form
    {
        public AutomationProgramCloserForm()
        {
            InitializeComponent();
        }

        [DllImport("user32.DLL", SetLastError = true)]
        static public extern IntPtr FindWindowEx(IntPtr handleParent, IntPtr handleChild, String className, String WindowName);

        [DllImport("user32.dll", SetLastError = true)]
        static public extern IntPtr FindWindow(String className, String windowTitle);

        private void AutomationProgramCloserForm_Shown(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private bool WindowExists (string windowTitle) {
            IntPtr win = FindWindow(null, windowTitle);
            return win != IntPtr.Zero;
        }

        /// <summary>
        /// Setting DialogResult closes the modal form with OK, and stopping the timer first
        /// prevents further ticks.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //see if main monitor exists still - if not, application ended
            if (!WindowExists("Au3.Main"))
            {
                timer1.Stop();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
        }
    }
}
