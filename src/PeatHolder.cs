using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class PeatHolder
    {
        internal static double Invoke(ClearanceSettings clearance) => clearance.BottomSize;
    }
}
