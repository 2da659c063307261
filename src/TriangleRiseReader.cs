namespace alleBex
{
    internal static class TriangleRiseReader
    {
        internal static double Read(ref TriangleMath.Triangle triangle) => triangle.Height;
    }
}
