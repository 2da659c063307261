using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    internal static class ProtectedSingletonE
    {
        internal static void Assign(WireSizeData wireSize, double ampacity) => wireSize.Ampacity = ampacity;
    }
}
