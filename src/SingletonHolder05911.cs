using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder05911
    {
        internal static void Invoke(UIDocument uiDocument, FamilySymbol symbol, PromptForFamilyInstancePlacementOptions options) => uiDocument.PromptForFamilyInstancePlacement(symbol, options);
    }
}
