/*
 * A ListView that can stop a double click from toggling an item's checkbox when CheckBoxes is true
 * and DoubleClickDoesCheck is false. WndProc watches reflected WM_NOTIFY messages, and a
 * double-click notification sets a flag. The next LVM_HITTEST is then answered with -1 without
 * reaching the base control, and the flag is cleared. The flag only has an effect if the
 * notification arrives before that hit test.
 */
using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.Windows.Forms;

namespace AutoActionsEditor
{
    class CheckboxListView : ListView
    {
        private bool m_doubleClickDoesCheck = true;
        /// <summary>
        /// Carries state from the double-click notification to the next LVM_HITTEST, which clears
        /// it.
        /// </summary>
        private bool m_inDoubleClickCheckHack;

        unsafe private void OnWmReflectNotify(ref Message m)
        {
            if (!DoubleClickDoesCheck && CheckBoxes)
            {
                NativeMethods.NMHDR* hDr;
                // A notify message's LParam points to an NMHDR header, read here through an unsafe
                // pointer.
                hDr = (NativeMethods.NMHDR*)(void*)m.LParam;
                if (hDr->code == NativeMethods.NM_DBLCLK)
                {
                    m_inDoubleClickCheckHack = true;
                }
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case NativeMethods.LVM_HITTEST:
                    if (m_inDoubleClickCheckHack)
                    {
                        m_inDoubleClickCheckHack = false;
                        // A result of -1 reports that no item was hit, and returning here skips
                        // base.WndProc.
                        m.Result = new IntPtr(-1);
                        return;
                    }
                    break;

                case (NativeMethods.WM_REFLECT + NativeMethods.WM_NOTIFY):
                    // The message is only inspected here, then still passed on to base.WndProc
                    // below.
                    OnWmReflectNotify(ref m);
                    break;
            }
            base.WndProc(ref m);
        }

        [Browsable(true),
        Category("My Controls"),
        Description("When CheckBoxes is true, this controls whether or not double clicking will toggle the check."),
        DefaultValue(true)]
        public bool DoubleClickDoesCheck
        {
            get { return m_doubleClickDoesCheck; }
            set { m_doubleClickDoesCheck = value; }
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }

}
