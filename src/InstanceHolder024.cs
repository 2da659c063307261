using System;

namespace alleBex
{
    internal static class InstanceHolder024
    {
        internal static void Assign(FormStateTracker tracker, Func<bool> isSaved) => tracker.Register(isSaved);
    }
}
