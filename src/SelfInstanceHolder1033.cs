using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1033
    {
        internal static bool Invoke(Func<Element, bool> predicate, Element element) => predicate(element);
        internal static bool Apply(Func<Element, bool> predicate, Element element) => predicate(element);
    }
}
