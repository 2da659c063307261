using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GridTypeHolder
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(Grid).TypeHandle;
    }
}
