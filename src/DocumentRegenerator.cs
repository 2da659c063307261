using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentRegenerator
    {
        internal static void Invoke(Document document) => document.Regenerate();
    }
}
