using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilyInstanceTypeCache
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(FamilyInstance).TypeHandle;
    }
}
