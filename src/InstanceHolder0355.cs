using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class InstanceHolder0355
    {
        internal static Entity Apply(Element element, Schema schema) => element.GetEntity(schema);
    }
}
