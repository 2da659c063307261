using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OpeningElementAccessor
    {
        internal static Element Get(SleeveOpening opening) => opening.Element;
    }
}
