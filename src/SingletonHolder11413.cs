using System;

namespace alleBex
{
    internal static class SingletonHolder11413
    {
        internal static double Get(double first, double second) => Math.Max(first, second);
        internal static double Combine(double first, double second) => Math.Max(first, second);
        internal static double Call(double first, double second) => Math.Max(first, second);
        internal static double Invoke(double first, double second) => Math.Max(first, second);
    }
}
