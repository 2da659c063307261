namespace alleBex
{
    internal static class InstanceHolder792
    {
        internal static FormStateTracker Resolve(FormStateTracker tracker) => tracker;
    }
}
