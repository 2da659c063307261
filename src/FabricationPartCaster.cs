using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationPartCaster
    {
        internal static FabricationPart TryAsFabricationPart(Element element) => element as FabricationPart;
    }
}
