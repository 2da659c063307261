namespace alleBex
{
    internal static class GroveOffset
    {
        internal static double Invoke(ItemSpec spec) => spec.Offset;
    }
}
