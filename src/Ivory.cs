using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class Ivory
    {
        internal static void Invoke(RepositoryItemButtonEdit properties, TextEditStyles style) => properties.TextEditStyle = style;
    }
}
