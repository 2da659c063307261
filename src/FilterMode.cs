namespace alleBex
{
    /// <summary>
    /// Which elements a colouring pass takes from the picked element.
    /// </summary>
    internal enum FilterMode
    {
        Default = 0,
    }
}
