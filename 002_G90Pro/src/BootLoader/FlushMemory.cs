/*
 * Forces a full garbage collection and waits for finalizers. Then, on NT-family Windows only, it
 * calls SetProcessWorkingSetSize with -1 for both sizes to trim the process working set.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace BootLoader
{
    public class FlushMemory
    {
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

        public static void Flush()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}
