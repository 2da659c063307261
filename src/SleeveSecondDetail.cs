using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SleeveSecondDetail
    {
        internal static XYZ Invoke(Sleeve sleeve) => sleeve.Intersection2;
    }
}
