using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewTypeHandle
    {
        internal static RuntimeTypeHandle GetHandle() => typeof(View).TypeHandle;
    }
}
