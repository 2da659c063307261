namespace alleBex
{
    internal static class ManualSizeGetter
    {
        internal static double Invoke(ManualSleeveParameters parameters) => parameters.Size;
    }
}
