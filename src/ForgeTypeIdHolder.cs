using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ForgeTypeIdHolder
    {
        internal static ForgeTypeId TypeId => new ForgeTypeId();
    }
}
