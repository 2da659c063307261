using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class StateHolder05
    {
        internal static RepositoryItemPictureEdit Invoke(PictureEdit pictureEdit) => pictureEdit.Properties;
    }
}
