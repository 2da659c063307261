using System.Diagnostics;

namespace alleBex
{
    internal static class Estuary3
    {
        internal static Stopwatch Invoke() => new Stopwatch();
    }
}
