using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OnyxMonitor
    {
        internal static Element Invoke(Document document, string uniqueId) => document.GetElement(uniqueId);
    }
}
