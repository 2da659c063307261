namespace alleBex
{
    internal static class TriangleRunReader
    {
        internal static double Read(ref TriangleMath.Triangle triangle) => triangle.Base;
    }
}
