using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PairListConverter
    {
        internal static (Element, RevitLinkInstance)[] Get(List<(Element, RevitLinkInstance)> pairs) => pairs.ToArray();
    }
}
