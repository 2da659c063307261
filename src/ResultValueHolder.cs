using Autodesk.Revit.UI;

namespace alleBex
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class ResultValueHolder
    {
        internal static readonly Result Result = default(Result);
    }
}
