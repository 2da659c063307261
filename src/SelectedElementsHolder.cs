namespace alleBex
{
    internal static class SelectedElementsHolder
    {
        /// <summary>
        /// No parameter names: the status write names no changed parameters.
        /// </summary>
        internal static readonly string[] SelectedElements = null;
    }
}
