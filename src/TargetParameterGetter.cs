using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class TargetParameterGetter
    {
        internal static string Invoke(ParameterPushRunData runData) => runData.Finish;

        internal static string GetTargetParameter(ParameterPushRunData runData) => runData.Finish;
    }
}
