using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class InstanceHolder0806
    {
        internal static LabelControl Invoke(ElementPropertiesBase properties) => properties.ExecutionLimitationsReachedLabelControl;
    }
}
