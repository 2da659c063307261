using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PreferencesFactory
    {
        internal static string FromElementId(ElementId id) => id.IntegerValue.ToString();
    }
}
