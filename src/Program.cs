/*
 * Starts the editor as a single instance. A named mutex shows whether another instance already
 * owns it. If one does, the window titled "Automated Actions Editor" is brought to the front and
 * this process exits.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace AutoActionsEditor
{
    static class Program
    {
        [DllImport("User32.dll", SetLastError = true)]
        static public extern int FindWindow(string className, string windowName);
        [DllImport("user32.dll", SetLastError = true)]
        static public extern IntPtr SetForegroundWindow(int hWnd);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool isFirstInstance;
            Mutex mutex = new Mutex(
                true, "Au3.AutoActionsEditor",
                out isFirstInstance
            );
            if (isFirstInstance == false)
            {
                int win = FindWindow(null, "Automated Actions Editor");
                if (win > 0) SetForegroundWindow(win);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AutoActionsEditorForm());

            // Keeps the mutex reachable until the form closes, so it is not collected and released
            // while the editor still runs.
            GC.KeepAlive(mutex);
        }
    }
}
