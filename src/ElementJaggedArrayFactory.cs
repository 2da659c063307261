using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementJaggedArrayFactory
    {
        internal static Element[][] NewElementJaggedArray(int length) => new Element[length][];
    }
}
