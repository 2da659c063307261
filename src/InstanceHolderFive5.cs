using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderFive5
    {
        internal static IList<XYZ> Invoke(Edge edge) => edge.Tessellate();
    }
}
