/*
 * Looks for another running process named like this program's main module file, skipping the
 * current process, and sends its main window a WM_NULL message carrying the given integer in
 * wParam; nothing is sent if none is found.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

namespace Zalvozo.MusicPlayer.Interop {
    static class WindowsMessaging {
        public const int WM_NULL = 0;

        // Handles and message parameters are pointer-sized, as the native function takes them.
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        public static void SendMessage(int message) {
            Process hWndProcess = null;
            // Extension dropped so the name compares with ProcessName, matched case-insensitively
            // by upper-casing both.
            string moduleName = System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            Process[] pss = Process.GetProcesses();
            foreach (Process ps in pss) {
                if (
                    (ps.ProcessName.ToUpper() == moduleName.ToUpper())
                    &&
                    (ps.Id != Process.GetCurrentProcess().Id)
                   )
                {
                    // The first match wins.
                    hWndProcess = ps;
                    break;
                }
            }
            if (hWndProcess != null) {
                SendMessage(hWndProcess.MainWindowHandle, WM_NULL, (IntPtr)message, IntPtr.Zero);
            }
        }
    }
}
