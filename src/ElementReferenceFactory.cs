using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementReferenceFactory
    {
        internal static Reference Create(Element element) => new Reference(element);
    }
}
