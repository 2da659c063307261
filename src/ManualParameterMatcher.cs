namespace alleBex
{
    internal static class ManualParameterMatcher
    {
        internal static bool Create(ManualSleeveParameters parameters, ManualSleeveParameters other) => parameters != other;
    }
}
