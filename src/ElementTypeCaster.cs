using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTypeCaster
    {
        internal static ElementType CastToElementType(object value) => (ElementType)value;
    }
}
