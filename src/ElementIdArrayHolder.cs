using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdArrayHolder
    {
        internal static readonly ElementId[] Value = null;
    }
}
