using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex
{
    internal static class InstanceHolder724
    {
        internal static RadioGroupItemCollection Call(RadioGroup group) => group.Properties.Items;
    }
}
