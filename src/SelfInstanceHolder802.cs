using alleBex.Core.Revit.Reporting;

namespace alleBex
{
    internal static class SelfInstanceHolder802
    {
        internal static string Get(TableInfo tableInfo) => tableInfo.Definition;
    }
}
