using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementTypeIdGetter
    {
        internal static ElementId Invoke(Element element) => element.GetTypeId();
    }
}
