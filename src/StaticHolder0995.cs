using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class StaticHolder0995
    {
        internal static int Call(RadioGroupItemCollection items) => items.Count;
    }
}
