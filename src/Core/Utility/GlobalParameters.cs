namespace alleBex.Core.Utility
{
    /// <summary>
    /// Settings of the whole program.
    /// </summary>
    internal sealed class GlobalParameters
    {
        public static GlobalParameters Instance { get; } = new GlobalParameters();

        /// <summary>
        /// The language descriptions are written in.
        /// </summary>
        public string Language { get; set; }
    }
}
