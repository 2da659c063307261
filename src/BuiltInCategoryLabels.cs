using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BuiltInCategoryLabels
    {
        internal static Dictionary<BuiltInCategory, string> Create() => new Dictionary<BuiltInCategory, string>();
    }
}
