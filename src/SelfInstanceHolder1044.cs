using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1044
    {
        internal static LogicalOrFilter CreateOrFilter(IList<ElementFilter> filters) => new LogicalOrFilter(filters);
        internal static LogicalOrFilter Get(IList<ElementFilter> filters) => new LogicalOrFilter(filters);
    }
}
