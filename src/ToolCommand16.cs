using Autodesk.Revit.Attributes;

namespace alleBex
{
    /// <summary>
    /// A ribbon button for which the add-in holds no code: pressing it changes nothing.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand16 : CommandBase2
    {
    }
}
