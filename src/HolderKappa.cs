using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderKappa
    {
        internal static SolidOptions Get(ElementId materialId, ElementId graphicsStyleId) => new SolidOptions(materialId, graphicsStyleId);
    }
}
