using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdSetHolder
    {
        internal static readonly HashSet<ElementId> ElementIds = null;
    }
}
