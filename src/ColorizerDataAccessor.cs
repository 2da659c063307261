using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class ColorizerDataAccessor
    {
        internal static ParameterSyncDataRule[] Get(ColorizerData data) => data.Rules;
    }
}
