using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    internal static class SentinelEta
    {
        internal static void Assign(WireSizeData wireSize, double wireDiameter) => wireSize.WireDiameter = wireDiameter;
    }
}
