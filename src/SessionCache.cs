using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    internal static class SessionCache
    {
        internal static void Assign(WireSizeData wireSize, string insulation) => wireSize.Insulation = insulation;
    }
}
