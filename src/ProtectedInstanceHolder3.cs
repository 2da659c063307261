using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    internal static class ProtectedInstanceHolder3
    {
        internal static void Assign(WireSizeData wireSize, string gauge) => wireSize.Gauge = gauge;
    }
}
