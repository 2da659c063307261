using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class InstanceHolder724
    {
        internal static RepositoryItemRadioGroup Call(RadioGroup group) => group.Properties;
    }
}
