using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class StaticHolder028
    {
        internal static SelectionFilterOperand GetOperand(SelectionFilterOperation operation) => operation.Operand;
    }
}
