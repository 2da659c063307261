namespace alleBex
{
    internal static class StaticHolder374
    {
        internal static double Invoke(ref double? value) => value.GetValueOrDefault();
    }
}
