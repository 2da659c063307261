using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class DualHolder032
    {
        internal static double Get(ParameterPushRunData run) => run.EstimatedLength;
    }
}
