using System;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ThirdReferencedTypeHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(IStatusProvider).TypeHandle;
    }
}
