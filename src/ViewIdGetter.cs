using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class ViewIdGetter
    {
        internal static ElementId Invoke(UIView uiView) => uiView.ViewId;
    }
}
