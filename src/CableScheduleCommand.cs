using Autodesk.Revit.Attributes;

namespace alleBex
{
    /// <summary>
    /// The cable schedule command, for which the add-in holds no code: the project parameters
    /// read only its name, to pair it with the flag that marks a parameter for the cable schedule.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class CableScheduleCommand : CommandBase2
    {
    }
}
