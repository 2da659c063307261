using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class TranslationCatalog
    {
        internal static LabelControl Invoke(ElementPropertiesBase properties) => properties.SelectionLabelControl;
    }
}
