using System;

namespace alleBex
{
    internal static class SingletonHolder30
    {
        internal static double Call(double value, int digits) => Math.Round(value, digits);
        internal static double Round(double value, int digits) => Math.Round(value, digits);
    }
}
