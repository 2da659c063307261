using System.Diagnostics;

namespace alleBex
{
    internal static class SelfHolder0093
    {
        internal static void Call(Stopwatch stopwatch) => stopwatch.Reset();
    }
}
