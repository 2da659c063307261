using Autodesk.Revit.UI;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    internal static class ActiveViewSetter
    {
        internal static void Invoke(UIDocument uiDocument, View view) => uiDocument.ActiveView = view;
    }
}
