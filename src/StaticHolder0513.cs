using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class StaticHolder0513
    {
        internal static void Invoke(RepositoryItemPictureEdit properties, PictureSizeMode mode) => properties.SizeMode = mode;
    }
}
