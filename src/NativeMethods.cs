/*
 * Win32 message codes and the NMHDR notification header layout that the list view reads from
 * reflected notifications.
 */
namespace AutoActionsEditor
{
    using System;

    public class NativeMethods
    {
        public struct NMHDR
        {
            public IntPtr hwndFrom;
            public UIntPtr idFrom;
            public int code;
        }

        public const int WM_USER = 0x0400;
        /// <summary>
        /// 0x0400 + 0x1c00 gives 0x2000, the offset that WinForms adds to reflected messages.
        /// </summary>
        public const int WM_REFLECT = WM_USER + 0x1c00;
        public const int WM_NOTIFY = 0x004e;
        /// <summary>
        /// 0x1000 + 18 gives 0x1012.
        /// </summary>
        public const int LVM_HITTEST = 0x1000 + 18;
        public const int NM_DBLCLK = -3;
   
    }
}
