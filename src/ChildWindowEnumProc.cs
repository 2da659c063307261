/*
 * Declares a callback type taking a window handle and pointer-sized value, returning bool.
 */
using System;

namespace alleBex
{
    internal delegate bool ChildWindowEnumProc(IntPtr hChildWnd, UIntPtr lparam);
}
