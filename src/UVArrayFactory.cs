using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UVArrayFactory
    {
        internal static UV[] CreateArray(int length) => new UV[length];
    }
}
