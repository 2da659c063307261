using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UnitText
    {
        internal static string Get(ForgeTypeId unitTypeId) => LabelUtils.GetLabelForUnit(unitTypeId);
    }
}
