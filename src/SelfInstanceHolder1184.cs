using System;

namespace alleBex
{
    internal static class SelfInstanceHolder1184
    {
        internal static double Invoke(double height, double baseLength) => Math.Atan2(height, baseLength);
    }
}
