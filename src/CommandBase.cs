using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// A command that works in the active view: it does not run without one.
    /// </summary>
    internal abstract class CommandBase : CommandBase2
    {
        protected virtual bool RequiresActiveView => false;

        public virtual string CategoryName => null;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            if (RequiresActiveView && commandData.Application.ActiveUIDocument?.ActiveView == null)
            {
                return Result.Cancelled;
            }
            return base.ExecuteCommand(commandData, ref message, elements);
        }
    }
}
