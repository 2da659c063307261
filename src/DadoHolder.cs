using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DadoHolder
    {
        internal static Element Invoke(FamilyInstance instance) => instance.SuperComponent;
    }
}
