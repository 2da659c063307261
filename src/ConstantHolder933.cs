using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConstantHolder933
    {
        internal static FamilyInstance GetInstance(ElementWrapper wrapper) => (FamilyInstance)wrapper.Element;

        internal static FamilyInstance GetFamilyInstance(ElementWrapper wrapper) => (FamilyInstance)wrapper.Element;
    }
}
