using System;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal static class NestedTypeRef
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(IBatchableConfiguration).TypeHandle;
    }
}
