using Autodesk.Revit.Attributes;

namespace alleBex
{
    /// <summary>
    /// The coupling placement tool whose name the selection configuration shows; the add-in holds no code for the tool
    /// itself: pressing it changes nothing.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class PlaceCouplingsCommand : CommandBase2
    {
    }
}
