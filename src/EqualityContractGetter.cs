using System;

namespace alleBex
{
    internal static class EqualityContractGetter
    {
        internal static Type Run(ElementPoint point) => point.EqualityContract;
        internal static Type Invoke(ElementPoint point) => point.EqualityContract;
    }
}
