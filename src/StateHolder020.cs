using System.Diagnostics;

namespace alleBex
{
    internal static class StateHolder020
    {
        internal static void Call(Stopwatch stopwatch) => stopwatch.Stop();
    }
}
