using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A ribbon command that runs only while <see cref="IsEnabledForRun"/> holds and otherwise
    /// answers <see cref="FinalResult"/>.
    /// </summary>
    internal abstract class RibbonCommandBase : CommandBase2
    {
        protected virtual bool IsEnabledForRun => true;

        protected virtual Result FinalResult => Result.Succeeded;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return FinalResult;
        }

        protected override bool IsEnabled => IsEnabledForRun && base.IsEnabled;
    }
}
