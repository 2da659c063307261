using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartTypeArrayFactory
    {
        internal static PartType[] CreateArray(int length) => new PartType[length];
    }
}
