using System;

namespace alleBex
{
    internal static class ThreadIds
    {
        internal static int GetZero() => 0;
        internal static int Get() => Environment.CurrentManagedThreadId;
        internal static int Current() => Environment.CurrentManagedThreadId;
        internal static int Invoke() => Environment.CurrentManagedThreadId;
        internal static int ecba29fe325bd10ea72a42ee8b30aed8440() => Environment.CurrentManagedThreadId;
    }
}
