using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    // The first commit hides this value; it is not recovered: it yields its type's default.
    internal static class ElementFilterCache
    {
        internal static readonly Func<Element, bool> ElementFilter = null;
    }
}
