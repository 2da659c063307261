using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class XyzComparerProvider
    {
        internal static EqualityComparer<XYZ> Run() => EqualityComparer<XYZ>.Default;
    }
}
