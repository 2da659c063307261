using DevExpress.Data.Filtering;

namespace alleBex
{
    internal static class CustomFunctionOperatorArrayFactory
    {
        internal static ICustomFunctionOperator[] CreateCustomFunctionOperatorArray(int length) => new ICustomFunctionOperator[length];
    }
}
