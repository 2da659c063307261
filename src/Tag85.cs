using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Tag85
    {
        internal static ScheduleField Invoke(IEnumerator<ScheduleField> enumerator) => enumerator.Current;
    }
}
