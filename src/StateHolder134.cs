using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder134
    {
        internal static IEnumerator<ScheduleFilter> Invoke(IList<ScheduleFilter> filters) => filters.GetEnumerator();
    }
}
