using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SelfHolder0543
    {
        internal static AddInId Call(UIControlledApplication application) => application.ActiveAddInId;
    }
}
