namespace alleBex
{
    internal static class EntryTargetGetter
    {
        internal static CurveBase Invoke(ParameterEntry entry) => entry.Target;
    }
}
