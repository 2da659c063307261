using Autodesk.Revit.DB;

namespace alleBex
{
    // The first commit hides this filter; it is not recovered: it yields its type's default.
    internal static class GestureHandler
    {
        internal static ElementFilter Get() => null;
    }
}
