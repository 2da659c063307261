using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder89
    {
        internal static CurveLoop Get(List<Curve> curves) => CurveLoop.Create(curves);
    }
}
