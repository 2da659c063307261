namespace alleBex
{
    internal static class ElementFilterHolder3
    {
        internal static readonly PointLocation Filter = null;
    }
}
