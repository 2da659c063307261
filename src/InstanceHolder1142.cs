using System;

namespace alleBex
{
    internal static class InstanceHolder1142
    {
        internal static bool Invoke(double? value) => value.HasValue;
    }
}
