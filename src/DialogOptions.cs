namespace alleBex
{
    /// <summary>
    /// The options of the add-in's task dialogs.
    /// </summary>
    internal sealed class DialogOptions
    {
        internal RevitCommands.DialogIcon DefaultIcon => RevitCommands.DialogIcon.None;
    }
}
