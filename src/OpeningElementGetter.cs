using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OpeningElementGetter
    {
        internal static Element Invoke(SleeveOpening opening) => opening.Element;
    }
}
