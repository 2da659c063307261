using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdGetter
    {
        internal static Line Invoke(PushEntry entry) => entry.Line;
    }
}
