using System.Collections.Generic;

namespace alleBex
{
    internal static class ProtectedSentinelTwo
    {
        internal static void Invoke(Dictionary<string, CurveBase> curves, string runId, CurveBase curve) => curves[runId] = curve;
    }
}
