using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RecordMapper2
    {
        internal static void Invoke(Dictionary<ScheduleFieldId, ScheduleFieldId> map, ScheduleFieldId sourceId, ScheduleFieldId targetId) => map.Add(sourceId, targetId);
    }
}
