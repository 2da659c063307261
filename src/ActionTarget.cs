using Autodesk.Revit.Attributes;

namespace alleBex
{
    /// <summary>
    /// A ribbon button for which the add-in holds no code: pressing it changes nothing. Forms name
    /// it by its title.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ActionTarget : CommandBase2
    {
        internal string Run => Title;
    }
}
