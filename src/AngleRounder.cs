using System;

namespace alleBex
{
    internal static class AngleRounder
    {
        internal static double Round(double value, int digits) => Math.Round(value, digits);
    }
}
