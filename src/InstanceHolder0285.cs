using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0285
    {
        internal static ElementClassFilter CreateClassFilter(Type type, bool inverted) => new ElementClassFilter(type, inverted);
    }
}
