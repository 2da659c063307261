namespace alleBex
{
    internal static class ManualFirstOffset
    {
        internal static double Invoke(ManualSleeveParameters parameters) => parameters.FirstOffset;
    }
}
