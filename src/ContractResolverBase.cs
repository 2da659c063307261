using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class ContractResolverBase
    {
        internal static void Invoke(ExecutionLimitsData limits, int elementLimit) => limits.ElementLimit = elementLimit;
    }
}
