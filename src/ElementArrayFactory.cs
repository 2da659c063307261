using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementArrayFactory
    {
        internal static Element[] CreateElementArray(int length) => new Element[length];
    }
}
