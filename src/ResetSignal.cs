namespace alleBex
{
    /// <summary>
    /// Holds the callback used to register values that must be reset
    /// </summary>
    internal static class ResetSignal
    {
        private static InstanceCallback _resetCallback;

        public static InstanceCallback ResetCallback
        {
            get { return _resetCallback; }
            set { _resetCallback = value; }
        }
    }
}
