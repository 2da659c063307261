using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class ConstantHolder021
    {
        internal static string Get(ParameterPushRunData run) => run.Insulation;
    }
}
