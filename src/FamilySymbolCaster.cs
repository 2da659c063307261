using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilySymbolCaster
    {
        internal static FamilySymbol Cast(Element element) => (FamilySymbol)element;
    }
}
