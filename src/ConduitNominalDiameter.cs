using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class ConduitNominalDiameter
    {
        internal static double Invoke(ConduitSize size) => size.NominalDiameter;
    }
}
