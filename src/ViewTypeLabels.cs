using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewTypeLabels
    {
        internal static Dictionary<ViewType, string> Get() => ConnectorFilters.ViewTypeNames;
    }
}
