using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CategoryLookups
    {
        internal static Type Invoke(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);

        internal static ElementId Resolve(BuiltInCategory category) => new ElementId(category);
    }
}
