using System;

namespace alleBex
{
    internal static class InstanceHolder72
    {
        internal static bool Invoke(ref double? value) => value.HasValue;
    }
}
