using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder008
    {
        internal static IList<ScheduleFilter> Invoke(ScheduleDefinition definition) => definition.GetFilters();
    }
}
