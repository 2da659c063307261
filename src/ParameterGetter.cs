using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class ParameterGetter
    {
        internal static string Invoke(ParameterPushRunData runData) => runData.Start;

        internal static string GetSourceParameter(ParameterPushRunData runData) => runData.Start;
    }
}
