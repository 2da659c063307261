using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class ElementRegistrar
    {
        internal static void PostPlacementRequest(UIDocument document, ElementType elementType) => document.PostRequestForElementTypePlacement(elementType);
    }
}
