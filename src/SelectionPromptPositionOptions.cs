namespace alleBex
{
    /// <summary>
    /// Where the prompt of a selection is shown.
    /// </summary>
    internal enum SelectionPromptPositionOptions
    {
    }
}
