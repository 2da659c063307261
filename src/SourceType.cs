using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal sealed partial class SourceType
    {
        public bool IsCommandAvailable(UIApplication application, CategorySet selectedCategories)
        {
            return application.ActiveUIDocument != null;
        }
    }
}
