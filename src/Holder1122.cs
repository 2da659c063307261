using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder1122
    {
        internal static IList<ScheduleSortGroupField> Invoke(ScheduleDefinition definition) => definition.GetSortGroupFields();
    }
}
