using System;

namespace alleBex
{
    internal static class DistanceValue
    {
        internal static double Invoke(double distance) => Math.Abs(distance);
    }
}
