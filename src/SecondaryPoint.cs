using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SecondaryPoint
    {
        internal static XYZ Invoke(Sleeve sleeve) => sleeve.Intersection2;
    }
}
