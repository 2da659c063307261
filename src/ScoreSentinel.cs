using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ScoreSentinel
    {
        internal static void Invoke(List<Solid> solids, Solid solid) => solids.Add(solid);
    }
}
