namespace alleBex
{
    internal static class SharedHolder073
    {
        internal static Direction Invoke(ItemSpec spec) => spec.Directions;
    }
}
