using Autodesk.Revit.Attributes;

namespace alleBex
{
    /// <summary>
    /// The quick dimension tool whose name the selection configuration shows; the add-in holds no code for the tool
    /// itself: pressing it changes nothing.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class QuickDimensionCommand : CommandBase2
    {
    }
}
