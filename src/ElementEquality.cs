using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementEquality
    {
        internal static bool Invoke(EqualityComparer<Element> comparer, Element first, Element second) => comparer.Equals(first, second);
    }
}
