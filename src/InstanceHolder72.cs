using System;

namespace alleBex
{
    internal static class InstanceHolder72
    {
        internal static double Invoke(ref double? value) => value.GetValueOrDefault();
    }
}
