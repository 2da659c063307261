using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConstantHolder040
    {
        internal static double Invoke(Face face) => face.Area;
    }
}
