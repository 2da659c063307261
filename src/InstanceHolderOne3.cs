using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderOne3
    {
        internal static List<(List<Curve>, List<CurveLoop>)>.Enumerator Invoke(List<(List<Curve>, List<CurveLoop>)> groups) => groups.GetEnumerator();
    }
}
