/*
 * Installs a low-level keyboard hook and hands each key press and release to one client callback.
 * InstallHook stores the callback and registers KeyboardHookProc with user32 once; later calls
 * only swap the callback. KeyboardHookProc turns the four key messages into KeyDown or KeyUp and
 * either swallows the key or passes it down the hook chain. UninstallHook clears the callback
 * before unhooking, so later hook calls pass keys on without calling it.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace G90Pro
{
    /// <summary>
    /// Low-level keyboard hook (WH_KEYBOARD_LL) through user32, used while a macro is recorded.
    /// The callback gets each key event; setting handle to true swallows the key.
    /// </summary>
    public class KeyboardHookLib
    {
        private const int WH_KEYBOARD_LL = 13;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;

        public enum KeyAction { KeyDown, KeyUp }

        /// <summary>
        /// Sequential layout in the field order of user32's KBDLLHOOKSTRUCT lets
        /// Marshal.PtrToStructure copy lParam into it; dwExtraInfo is IntPtr so its size follows
        /// the process.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class HookStruct
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        public delegate void ProcessKeyHandle(HookStruct param, out bool handle, KeyAction action);

        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern bool UnhookWindowsHookEx(IntPtr idHook);

        [DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr CallNextHookEx(IntPtr idHook, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetModuleHandle(string name);

        private IntPtr hookHandle = IntPtr.Zero;
        // Kept in a field so the garbage collector does not free the delegate user32 calls.
        private HookProc hookProc;
        private ProcessKeyHandle callback;

        public void InstallHook(ProcessKeyHandle clientMethod)
        {
            callback = clientMethod;
            // A second install keeps the existing hook and only replaces the callback.
            if (hookHandle != IntPtr.Zero)
                return;
            hookProc = KeyboardHookProc;
            using (ProcessModule module = Process.GetCurrentProcess().MainModule)
            {
                // Thread ID 0 with WH_KEYBOARD_LL sees the keys of every thread on the desktop,
                // not just this process's.
                hookHandle = SetWindowsHookEx(WH_KEYBOARD_LL, hookProc, GetModuleHandle(module.ModuleName), 0);
            }
        }

        /// <summary>Safe to call twice, and from inside the callback.</summary>
        public void UninstallHook()
        {
            callback = null;
            if (hookHandle != IntPtr.Zero)
            {
                UnhookWindowsHookEx(hookHandle);
                hookHandle = IntPtr.Zero;
            }
        }

        private IntPtr KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // Read once, so an UninstallHook from inside the callback cannot null it between the
            // check and the call.
            ProcessKeyHandle handler = callback;
            // A negative nCode must go straight to CallNextHookEx untouched.
            if (nCode >= 0 && handler != null)
            {
                int message = wParam.ToInt32();
                if (message == WM_KEYDOWN || message == WM_SYSKEYDOWN || message == WM_KEYUP || message == WM_SYSKEYUP)
                {
                    HookStruct hookStruct = (HookStruct)Marshal.PtrToStructure(lParam, typeof(HookStruct));
                    // System messages come with Alt held or for F10, so WM_SYSKEYDOWN also counts
                    // as a press, e.g. the Alt of Alt+Tab.
                    KeyAction action = (message == WM_KEYDOWN || message == WM_SYSKEYDOWN) ? KeyAction.KeyDown : KeyAction.KeyUp;
                    bool handle;
                    handler(hookStruct, out handle, action);
                    // A nonzero return stops the key from reaching later hooks and the focused
                    // window.
                    if (handle)
                        return (IntPtr)1;
                }
            }
            return CallNextHookEx(hookHandle, nCode, wParam, lParam);
        }
    }
}
