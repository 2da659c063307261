using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace alleBex
{
    internal static class TextEditAccessor
    {
        internal static RepositoryItemTextEdit GetProperties(TextEdit textEdit) => textEdit.Properties;
    }
}
