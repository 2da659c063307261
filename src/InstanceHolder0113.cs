using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class InstanceHolder0113
    {
        internal static Conduit Call(Document document, ElementId conduitTypeId, XYZ startPoint, XYZ endPoint, ElementId levelId) => Conduit.Create(document, conduitTypeId, startPoint, endPoint, levelId);
    }
}
