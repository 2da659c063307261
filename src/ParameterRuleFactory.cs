using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterRuleFactory
    {
        internal static FilterRule Invoke(ElementId parameterId) => ParameterFilterRuleFactory.CreateHasValueParameterRule(parameterId);
    }
}
