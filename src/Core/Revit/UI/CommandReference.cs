namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// Names the command a dialog was opened for, under the reference it was reached from.
    /// </summary>
    internal sealed class CommandReference
    {
        internal static CommandReference Default { get; } = new CommandReference(null, null);

        internal CommandReference(CommandReference parent, string commandId)
        {
            Parent = parent;
            CommandId = commandId;
        }

        internal CommandReference Parent { get; }

        internal string CommandId { get; }
    }
}
