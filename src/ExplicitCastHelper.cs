namespace alleBex
{
    internal static class ExplicitCastHelper
    {
        internal static ParameterPushUpdater CastToTargetType(object sender) => (ParameterPushUpdater)sender;
    }
}
