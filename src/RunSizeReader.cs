using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class RunSizeReader
    {
        internal static double Get(ParameterPushRunData run) => run.MakeupLength;
    }
}
