using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0433
    {
        internal static void Invoke(ElementFilter2 filter, Func<Reference, XYZ, bool> predicate) => filter.ReferencePredicate = predicate;
        internal static void SetReferencePredicate(ElementFilter2 filter, Func<Reference, XYZ, bool> predicate) => filter.ReferencePredicate = predicate;
    }
}
