using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class SingletonHolder1029
    {
        internal static double Get(ParameterPushRunData run) => run.ModeledLength;
    }
}
