using System;

namespace alleBex
{
    internal static class SharedInstanceHolder039
    {
        internal static decimal ToDecimal(double value) => Convert.ToDecimal(value);
    }
}
