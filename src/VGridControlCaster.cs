using DevExpress.XtraVerticalGrid;

namespace alleBex
{
    internal static class VGridControlCaster
    {
        internal static VGridControl CastToVGridControl(object sender) => (VGridControl)sender;
    }
}
