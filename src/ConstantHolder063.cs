using System.Diagnostics;

namespace alleBex
{
    internal static class ConstantHolder063
    {
        internal static double Call(Stopwatch stopwatch) => stopwatch.Elapsed.TotalSeconds;
    }
}
