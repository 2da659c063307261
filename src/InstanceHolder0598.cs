using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0598
    {
        internal static ViewSection Create(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox) => ViewSection.CreateSection(document, viewFamilyTypeId, sectionBox);
    }
}
