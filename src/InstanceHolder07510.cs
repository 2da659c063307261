using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder07510
    {
        internal static IEnumerator<ScheduleField> Invoke(IEnumerable<ScheduleField> fields) => fields.GetEnumerator();
    }
}
