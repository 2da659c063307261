using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterFilterFactory
    {
        internal static ElementParameterFilter Invoke(FilterRule rule) => new ElementParameterFilter(rule);
    }
}
