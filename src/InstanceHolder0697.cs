using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0697
    {
        internal static void Invoke(List<Curve> curves, Curve curve) => curves.Add(curve);
    }
}
