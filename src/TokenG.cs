using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TokenG
    {
        internal static Solid[] Invoke(List<Solid> solids) => solids.ToArray();
    }
}
