using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class QuillHolder2
    {
        internal static string Get(ParameterPushRunData run) => run.Circuit;
    }
}
