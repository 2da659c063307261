using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder03810
    {
        internal static FabricationPart Call(Document document, FabricationServiceButton button, int condition, ElementId levelId) => FabricationPart.Create(document, button, condition, levelId);
    }
}
