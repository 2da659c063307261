using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder25
    {
        internal static IEnumerator<Curve> Invoke(OrderedCurveChain chain) => ((IEnumerable<Curve>)chain).GetEnumerator();
    }
}
