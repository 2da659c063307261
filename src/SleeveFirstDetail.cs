using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SleeveFirstDetail
    {
        internal static XYZ Invoke(Sleeve sleeve) => sleeve.Intersection1;
    }
}
