using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UpdaterDocumentAccessor
    {
        internal static Document Get(UpdaterData data) => data.GetDocument();
    }
}
