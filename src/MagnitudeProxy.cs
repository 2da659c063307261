using System;

namespace alleBex
{
    internal static class MagnitudeProxy
    {
        internal static double Call(double value) => Math.Abs(value);
    }
}
