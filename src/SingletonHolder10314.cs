using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class SingletonHolder10314
    {
        internal static string Get(ParameterPushRunData run) => run.Start;
    }
}
