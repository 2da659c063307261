using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DimensionHelper
    {
        internal static double GetThickness(FamilyInstance instance) => instance.GetHeightParameter();

        internal static double GetWidth(FamilyInstance instance) => instance.GetWidthParameter();
    }
}
