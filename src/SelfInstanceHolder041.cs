using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder041
    {
        internal static void Invoke(List<ElementFilter> filters, ElementFilter filter) => filters.Add(filter);
    }
}
