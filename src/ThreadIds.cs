using System.Threading;

namespace alleBex
{
    internal static class ThreadIds
    {
        internal static int GetZero() => 0;
        internal static int Get() => Environment.CurrentManagedThreadId;
        internal static int Current() => Environment.CurrentManagedThreadId;
        internal static int Invoke() => Environment.CurrentManagedThreadId;
    }
}
