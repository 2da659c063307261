using System.Diagnostics;

namespace alleBex
{
    internal static class AnalyticsTracker
    {
        internal static void TrackEvent(string name, bool immediate) => Trace.WriteLine(name);
    }
}
