using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class EventTrigger
    {
        internal static IEnumerator<XYZ> Invoke(IEnumerable<XYZ> points) => points.GetEnumerator();
    }
}
