using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The spooling command that the configuration factory hands out for runs and spools. The base
    /// class does the work; this command keeps every element it is given.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class ToolCommand1 : SpoolCommandBase
    {
        protected override string Title => ButtonText;

        protected override string HelpText => ToolTip;

        protected override Element[] FilterElements(Element[] elements)
        {
            return elements;
        }
    }
}
