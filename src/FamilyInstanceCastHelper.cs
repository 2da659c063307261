using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilyInstanceCastHelper
    {
        internal static FamilyInstance AsFamilyInstance(Element element) => element as FamilyInstance;
    }
}
