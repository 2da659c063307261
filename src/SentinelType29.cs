using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class SentinelType29
    {
        internal static bool Invoke(ClearanceSettings clearance) => clearance.LeftEnabled;
    }
}
