using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class StaticHolder803
    {
        internal static double Invoke(ClearanceSettings clearance) => clearance.LeftSize;
    }
}
