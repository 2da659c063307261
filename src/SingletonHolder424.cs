using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class SingletonHolder424
    {
        internal static void Get(ParameterPushRunData run, double length) => run.EstimatedLength = length;
    }
}
