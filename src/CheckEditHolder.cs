using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class CheckEditHolder
    {
        /// <summary>
        /// No source box: ArrangeCheckEdits then takes the first box of the group.
        /// </summary>
        internal static CheckEdit CheckEdit => null;
    }
}
