using System.Collections.Generic;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class ThemeHolder2
    {
        internal static ConduitSizes Evaluate(ref KeyValuePair<string, ConduitSizes> entry) => entry.Value;
    }
}
