using Autodesk.Revit.UI;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class ActiveViewGetter
    {
        internal static View Invoke(UIDocument uiDocument) => uiDocument.ActiveView;
    }
}
