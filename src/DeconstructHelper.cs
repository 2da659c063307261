using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DeconstructHelper
    {
        internal static KeyValuePair<Line, ElementInfo> Invoke(ElementLine line) => new KeyValuePair<Line, ElementInfo>(line.Line, line.Key.Element);
    }
}
