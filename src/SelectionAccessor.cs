using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class SelectionAccessor
    {
        internal static Selection Get(UIDocument uiDocument) => uiDocument.Selection;
        internal static Selection Invoke(UIDocument uiDocument) => uiDocument.Selection;
    }
}
