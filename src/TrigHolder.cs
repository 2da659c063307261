using System;

namespace alleBex
{
    internal static class TrigHolder
    {
        internal static double Invoke(double angle) => Math.Tan(angle);
    }
}
