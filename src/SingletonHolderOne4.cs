namespace alleBex
{
    internal static class SingletonHolderOne4
    {
        internal static double Invoke(ref TriangleMath.Triangle triangle) => triangle.MainAngle;
    }
}
