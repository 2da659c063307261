using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace alleBex
{
    internal static class InstanceHolder454
    {
        internal static Document Call(ViewActivatedEventArgs e) => e.Document;
    }
}
