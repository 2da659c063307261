using System;

namespace alleBex
{
    internal static class Pine
    {
        internal static double Invoke(double angle) => Math.Sin(angle);
    }
}
