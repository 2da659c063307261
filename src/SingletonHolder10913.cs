using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class SingletonHolder10913
    {
        internal static int GetParentOrdinal(SelectionFilterOperation operation) => operation.ParentId;
    }
}
