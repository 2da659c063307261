using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class InstanceHolder1142
    {
        internal static bool Invoke(ClearanceSettings clearance) => clearance.TopEnabled;
    }
}
