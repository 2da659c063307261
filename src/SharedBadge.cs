using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class SharedBadge
    {
        internal static double Get(ParameterPushRunData run) => run.Amperage;
    }
}
