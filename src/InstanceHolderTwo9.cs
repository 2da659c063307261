using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolderTwo9
    {
        internal static List<string> Invoke(CurveBase curve) => curve.StartRunIds;
    }
}
