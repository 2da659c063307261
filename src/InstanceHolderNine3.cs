using alleBex.Electrical.Revit.ParameterPush.Forms;

namespace alleBex
{
    internal static class InstanceHolderNine3
    {
        internal static WireSizeData Create() => new WireSizeData();
    }
}
