using System;
using System.Runtime.InteropServices;

namespace alleBex
{
    internal static class User32
    {
        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        internal static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        [DllImport("user32.dll")]
        internal static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);
        internal static bool IsKeyDown(ushort key) => (GetAsyncKeyState(key) & 0x8000) != 0;
    }
}
