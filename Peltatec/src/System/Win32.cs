/*
 * Exposes user32 clipboard functions through P/Invoke; Win32 expects callers to open the
 * clipboard, empty it, set data, then close it so other programs can use it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace System
{
    public class Win32
    {
        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        public static extern bool OpenClipboard(IntPtr h);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool EmptyClipboard();

        /// <summary>
        /// The type argument is a clipboard format code and h is a memory handle; after a
        /// successful call the system owns that handle.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SetClipboardData(int type, IntPtr h);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool CloseClipboard();
    }
}
