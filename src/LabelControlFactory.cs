using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class LabelControlFactory
    {
        internal static LabelControl Create() => new LabelControl();
    }
}
