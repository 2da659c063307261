using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class InstanceHolder1212
    {
        internal static EditorButtonCollection Invoke(RepositoryItemButtonEdit properties) => properties.Buttons;
        internal static EditorButtonCollection Call(RepositoryItemButtonEdit properties) => properties.Buttons;
    }
}
