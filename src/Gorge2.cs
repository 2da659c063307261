using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Gorge2
    {
        internal static Curve Invoke(IEnumerator<Curve> enumerator) => enumerator.Current;
    }
}
