using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class InstanceHolder1099
    {
        internal static IEnumerable<BuiltInCategory> GetCategoryIds(SelectionFilter filter) => filter.Categories;
    }
}
