using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder03511
    {
        internal static ElementClassFilter Create(Type type) => new ElementClassFilter(type);
        internal static ElementClassFilter Invoke(Type type) => new ElementClassFilter(type);
        internal static ElementClassFilter Get(Type type) => new ElementClassFilter(type);
    }
}
