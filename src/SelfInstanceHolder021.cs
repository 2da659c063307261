using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder021
    {
        internal static IList<XYZ> Invoke(Curve curve) => curve.Tessellate();
    }
}
