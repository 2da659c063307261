using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocaleSettings
    {
        internal static List<(List<Curve>, List<CurveLoop>)> Get() => new List<(List<Curve>, List<CurveLoop>)>();
    }
}
