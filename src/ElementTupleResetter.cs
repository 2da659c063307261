using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTupleResetter
    {
        internal static void ResetElementTuple(ref (bool, Element[], Element[]) result) => result = default;
    }
}
