using Autodesk.Revit.Attributes;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Electrical.Revit.RunAlignment;

namespace alleBex
{
    /// <summary>
    /// Aligns and spaces runs with the run alignment configuration of the active document.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand26 : AlignRunCommand
    {
        protected override RunAlignmentConfigurationDataBase CreateConfiguration()
        {
            return JsonDeserializer.Load<RunAlignmentConfigurationData>(ActiveDocumentContext.ActiveDocument);
        }
    }
}
