using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0854
    {
        internal static void Invoke(List<Element> list, IEnumerable<Element> items) => list.AddRange(items);
    }
}
