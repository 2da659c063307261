using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class TypeHolder106
    {
        internal static bool Invoke(ClearanceSettings clearance) => clearance.BottomEnabled;
    }
}
