using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RuleFilterFactory
    {
        internal static ElementParameterFilter Invoke(FilterRule rule) => new ElementParameterFilter(rule);
    }
}
