using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementHashCode
    {
        internal static int Invoke(EqualityComparer<Element> comparer, Element element) => comparer.GetHashCode(element);
    }
}
