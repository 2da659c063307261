namespace alleBex
{
    internal static class StaticHolder0611
    {
        internal static double Invoke(SleeveEnumerator geometry) => geometry.FullWidth;
    }
}
