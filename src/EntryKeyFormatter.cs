using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class EntryKeyFormatter
    {
        internal static string Invoke(ParameterPushRunData runData) => runData.Type;
    }
}
