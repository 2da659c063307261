using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FilterRuleWrapper
    {
        internal static ElementParameterFilter Get(FilterRule rule) => new ElementParameterFilter(rule);
    }
}
