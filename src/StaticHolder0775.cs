using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class StaticHolder0775
    {
        internal static View Invoke(UIDocument uiDocument) => uiDocument.ActiveView;
        internal static View Call(UIDocument uiDocument) => uiDocument.ActiveView;
        internal static View Apply(UIDocument uiDocument) => uiDocument.ActiveView;
        internal static Selection GetSelection(UIDocument uiDocument) => uiDocument.Selection;
    }
}
