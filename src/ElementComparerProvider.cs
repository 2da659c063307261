using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementComparerProvider
    {
        internal static EqualityComparer<Element> Run() => EqualityComparer<Element>.Default;
    }
}
