using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class ParameterPushDataHolder
    {
        internal static readonly ParameterPushData Data = null;
    }
}
