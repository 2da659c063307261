namespace alleBex
{
    internal static class ManualFlagGetter
    {
        internal static bool Invoke(ManualSleeveParameters parameters) => parameters.DrawOutline;
    }
}
