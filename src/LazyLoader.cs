using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    internal static class LazyLoader
    {
        internal static void Assign(WireSizeData wireSize, string material) => wireSize.Material = material;
    }
}
