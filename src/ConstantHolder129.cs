using System;

namespace alleBex
{
    internal static class ConstantHolder129
    {
        internal static double RoundValue(double value, double digits) => Math.Round(value, (int)digits);
    }
}
