using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class SingletonHolder244
    {
        internal static double Invoke(ClearanceSettings clearance) => clearance.RightSize;
    }
}
