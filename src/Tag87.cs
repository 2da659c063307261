using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class Tag87
    {
        internal static double Get(ParameterPushRunData run) => run.OrderLength;
    }
}
