using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder02310
    {
        internal static IList<CurveLoop> Invoke(Face face) => face.GetEdgesAsCurveLoops();
    }
}
