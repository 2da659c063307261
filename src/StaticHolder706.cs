using System;

namespace alleBex
{
    internal static class StaticHolder706
    {
        internal static double Invoke(double first, double second) => Math.Min(first, second);
        internal static double Call(double first, double second) => Math.Min(first, second);
    }
}
