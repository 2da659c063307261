using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class DocumentAccessor
    {
        internal static UIDocument Invoke(UIApplication application) => application.ActiveUIDocument;
        internal static UIDocument Get(UIApplication application) => application.ActiveUIDocument;
        internal static Document Invoke(UpdaterData data) => data.GetDocument();
    }
}
