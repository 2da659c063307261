using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TypeHolder128
    {
        internal static ScheduleSortGroupField Invoke(IEnumerator<ScheduleSortGroupField> enumerator) => enumerator.Current;
    }
}
