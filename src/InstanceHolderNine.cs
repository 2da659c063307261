using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderNine
    {
        internal static bool Invoke(ICollection<ElementId> ids, ElementId id) => ids.Contains(id);
        internal static bool Invoke(CategorySet categories, Category category) => categories.Contains(category);
    }
}
