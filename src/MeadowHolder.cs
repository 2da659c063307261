using System.Diagnostics;

namespace alleBex
{
    internal static class MeadowHolder
    {
        internal static void Call(Stopwatch stopwatch) => stopwatch.Start();
    }
}
