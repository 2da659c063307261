namespace alleBex
{
    internal static class ManualSecondOffset
    {
        internal static double Invoke(ManualSleeveParameters parameters) => parameters.SecondOffset;
    }
}
