using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DeltaHolder2
    {
        internal static bool Invoke(Dictionary<ElementId, ScheduleField> fields, ElementId parameterId, ref ScheduleField field) => fields.TryGetValue(parameterId, out field);
    }
}
