using System;

namespace alleBex
{
    internal static class StaticHolder0852
    {
        internal static double Apply(double angle) => Math.Tan(angle);
        internal static double Call(double angle) => Math.Tan(angle);
        internal static double Invoke(double angle) => Math.Tan(angle);
    }
}
