using System.Collections.Generic;

namespace alleBex
{
    internal static class SingletonHolderE2
    {
        internal static List<string> Invoke(CurveBase curve) => curve.FinishRunIds;
    }
}
