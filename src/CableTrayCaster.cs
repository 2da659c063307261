using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class CableTrayCaster
    {
        internal static CableTray TryCastToCableTray(Element element) => element as CableTray;
    }
}
