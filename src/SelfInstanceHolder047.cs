using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder047
    {
        internal static IEnumerator<PlanarFace> Invoke(IEnumerable<PlanarFace> faces) => faces.GetEnumerator();
    }
}
