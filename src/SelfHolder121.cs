using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder121
    {
        internal static LogicalAndFilter Create(IList<ElementFilter> filters) => new LogicalAndFilter(filters);
        internal static LogicalAndFilter Invoke(IList<ElementFilter> filters) => new LogicalAndFilter(filters);
    }
}
