namespace alleBex
{
    internal static class SpecNameAccessor
    {
        internal static string Invoke(SharedParameterSpec spec) => spec.Name;
    }
}
