/*
 * Tells Revit whether a command can run, ignoring the application and selected categories and
 * depending only on whether StateCodes.GetConstant(420) is nonzero.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal sealed class CommandAvailability : IExternalCommandAvailability
    {
        public bool IsCommandAvailable(UIApplication application, CategorySet selectedCategories)
        {
            return StateCodes.GetConstant(420) != 0;
        }
    }
    internal sealed partial class SourceType : IExternalCommandAvailability
    {
    }
}
