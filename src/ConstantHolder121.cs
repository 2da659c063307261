using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ConstantHolder121
    {
        internal static PanelControl Invoke(ElementPropertiesBase properties) => properties.ExecutionLimitationsReachedPanelControl;
    }
}
