using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ApplicationContext
    {
        internal static RuntimeTypeHandle Current() => typeof(FamilySymbol).TypeHandle;
    }
}
