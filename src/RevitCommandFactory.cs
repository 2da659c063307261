using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// The class that Revit creates for the notifications button: it creates the notification
    /// command and runs it.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class RevitCommandFactory : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            IExternalCommand command = new DialogCallbacks();
            return command.Execute(commandData, ref message, elements);
        }
    }
}
