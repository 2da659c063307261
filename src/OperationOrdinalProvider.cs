using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class OperationOrdinalProvider
    {
        internal static int GetOrdinal(SelectionFilterOperation operation) => operation.Id;
    }
}
