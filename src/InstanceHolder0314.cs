using alleBex.Core.Revit.SystemFamilies.Forms;

namespace alleBex
{
    internal static class InstanceHolder0314
    {
        internal static SystemFamilyPlacementForm CreateForm() => new SystemFamilyPlacementForm();
    }
}
