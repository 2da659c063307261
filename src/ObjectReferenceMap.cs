using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ObjectReferenceMap
    {
        internal static FilterRule Get(string parameterName) => ParameterFilterRuleFactory.CreateSharedParameterApplicableRule(parameterName);
    }
}
