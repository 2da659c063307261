using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class LabelControlHolder
    {
        /// <summary>
        /// No label: the rules' messages name their group themselves.
        /// </summary>
        internal static readonly LabelControl LabelControl = null;
    }
}
