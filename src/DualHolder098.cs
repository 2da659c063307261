namespace alleBex
{
    internal static class DualHolder098
    {
        internal static void Invoke(FormStateTracker tracker, bool isChanged) => tracker.IsChanged = isChanged;
    }
}
