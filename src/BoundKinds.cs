namespace alleBex
{
    /// <summary>
    /// Labels for the minimum and maximum bound kinds.
    /// </summary>
    internal static class BoundKinds
    {
        public const string MinimaLabel = "Minima";

        public const string MaximaLabel = "Maxima";
    }
}
