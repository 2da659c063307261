using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class Holder0284
    {
        internal static Selection Invoke(UIDocument uiDocument) => uiDocument.Selection;
        internal static Selection Get(UIDocument uiDocument) => uiDocument.Selection;
        internal static Selection GetSelection(UIDocument uiDocument) => uiDocument.Selection;
        internal static Selection Call(UIDocument uiDocument) => uiDocument.Selection;
    }
}
