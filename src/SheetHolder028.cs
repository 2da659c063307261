using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class SheetHolder028
    {
        internal static object Call(RadioGroupItem item) => item.Value;
    }
}
