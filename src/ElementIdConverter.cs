using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdConverter
    {
        internal static ElementId TryCastToElementId(object value) => value as ElementId;
    }
}
