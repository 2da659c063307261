using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ControlIdentity
    {
        internal static bool AreSame(CheckEdit first, CheckEdit second) => ReferenceEquals(first, second);
    }
}
