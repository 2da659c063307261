namespace alleBex
{
    internal static class FilterNamesGetter
    {
        internal static ElementInfo[] Apply(PushSource source) => new[] { source.ElementInfo };
    }
}
