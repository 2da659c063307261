using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTypeConverter
    {
        internal static ElementType TryCastToElementType(object value) => value as ElementType;
    }
}
