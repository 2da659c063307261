using System.Collections.Generic;

namespace alleBex
{
    internal static class ChangeRecorder
    {
        internal static void Invoke(List<string> runIds, string runId) => runIds.Add(runId);
    }
}
