using System;

namespace alleBex
{
    internal static class Hollow2
    {
        internal static double Invoke(double value) => Math.Atan(value);
    }
}
