using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class SideClearanceCheck
    {
        internal static bool Invoke(ClearanceSettings clearance) => clearance.RightEnabled;
    }
}
