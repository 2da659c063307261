using System;

namespace alleBex
{
    internal static class InstanceHolder11211
    {
        internal static int Invoke(int? value) => value.GetValueOrDefault();
        internal static int Invoke(ElementPropertiesBase.ExecutionLimits limits) => limits.ElementLimit.GetValueOrDefault();
    }
}
