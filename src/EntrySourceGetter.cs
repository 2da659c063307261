namespace alleBex
{
    internal static class EntrySourceGetter
    {
        internal static CurveBase Invoke(ParameterEntry entry) => entry.Source;
    }
}
