using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ButtonGetter
    {
        internal static SimpleButton Invoke(ElementPropertiesBase properties) => properties.ExecuteWithoutLimitationSimpleButton;
    }
}
