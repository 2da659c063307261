using System.Linq;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class SingletonHolder06310
    {
        internal static bool Apply(ParameterPushData pushData) => pushData != null && pushData.Runs.Any();
    }
}
