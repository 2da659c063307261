using System;

namespace alleBex
{
    internal static class InstanceHolder11211
    {
        internal static int Invoke(int? value) => value.GetValueOrDefault();
        internal static int Invoke(alleBex.Core.Revit.Framework.ExecutionLimitsData limits) => limits.ElementLimit.GetValueOrDefault();
    }
}
