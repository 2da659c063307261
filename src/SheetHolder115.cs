using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class SheetHolder115
    {
        internal static RadioGroupItemCollection Call(RepositoryItemRadioGroup properties) => properties.Items;
    }
}
