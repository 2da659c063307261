using System;

namespace alleBex
{
    internal static class InstanceHolder0658
    {
        internal static double Get(double value) => Math.Sign(value);
    }
}
