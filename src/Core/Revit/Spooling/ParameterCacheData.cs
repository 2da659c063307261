namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// Parameter values read from the model and kept until the next refresh.
    /// </summary>
    internal abstract class ParameterCacheData
    {
        /// <summary>
        /// Reads the values from the model again.
        /// </summary>
        public abstract void Refresh();
    }
}
