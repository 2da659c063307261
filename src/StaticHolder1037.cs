using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class StaticHolder1037
    {
        internal static string Get(ParameterPushRunData run) => run.Status;
    }
}
