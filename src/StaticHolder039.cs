using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder039
    {
        internal static PlanarFace Invoke(IEnumerator<PlanarFace> enumerator) => enumerator.Current;
    }
}
