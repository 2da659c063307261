using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0404
    {
        internal static Dictionary<ScheduleFieldId, ScheduleFieldId> Create() => new Dictionary<ScheduleFieldId, ScheduleFieldId>();
    }
}
