using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckEditCaster
    {
        internal static CheckEdit CastToCheckEdit(object sender) => (CheckEdit)sender;
    }
}
