using Autodesk.Revit.Attributes;

namespace alleBex
{
    /// <summary>
    /// A command for which the add-in holds no code: running it changes nothing. The reporting
    /// start lists its tooltip.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class UpdateWelldonesLayersCommand : CommandBase2
    {
    }
}
