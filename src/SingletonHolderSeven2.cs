using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolderSeven2
    {
        internal static Solid Get(CurveLoop startLoop, CurveLoop endLoop, ICollection<VertexPair> vertexPairs, SolidOptions options) => GeometryCreationUtilities.CreateBlendGeometry(startLoop, endLoop, vertexPairs, options);
    }
}
