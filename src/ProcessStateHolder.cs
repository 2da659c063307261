using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class ProcessStateHolder
    {
        internal static double Invoke(ParameterPushRunData run) => run.EstimatedLength;
    }
}
