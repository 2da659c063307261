using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedInstanceHolder1112
    {
        internal static ScheduleFilter Invoke(IEnumerator<ScheduleFilter> enumerator) => enumerator.Current;
    }
}
