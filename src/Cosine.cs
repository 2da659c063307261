using System;

namespace alleBex
{
    internal static class Cosine
    {
        internal static double Invoke(double angle) => Math.Cos(angle);
    }
}
