namespace alleBex
{
    internal static class ContractResolverBase
    {
        internal static void Invoke(ElementPropertiesBase.ExecutionLimits limits, int elementLimit) => limits.ElementLimit = elementLimit;
    }
}
