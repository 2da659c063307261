using System;

namespace alleBex
{
    internal static class ConstantHolder60
    {
        internal static double Invoke(double value) => Math.Sqrt(value);
        internal static double Get(double value) => Math.Sqrt(value);
    }
}
