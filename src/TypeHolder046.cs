using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class TypeHolder046
    {
        internal static ObjectType Get() => default;
    }
}
