using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder1182
    {
        internal static IEnumerator<ScheduleSortGroupField> Invoke(IEnumerable<ScheduleSortGroupField> fields) => fields.GetEnumerator();
    }
}
