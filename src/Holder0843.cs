using alleBex.Core.Revit.SystemFamilies.Forms;

namespace alleBex
{
    internal static class Holder0843
    {
        internal static object GetSelectedElement(SystemFamilyPlacementForm form) => form.SelectedType;
    }
}
