namespace alleBex
{
    internal static class EqualsInvoker
    {
        internal static bool Invoke(ElementPoint left, ElementPoint right) => Equals(left, right);
        internal static bool Run(ElementPoint point, ElementPoint other) => point.Equals(other);
    }
}
