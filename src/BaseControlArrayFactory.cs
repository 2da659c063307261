using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class BaseControlArrayFactory
    {
        internal static BaseControl[] CreateArray(int length) => new BaseControl[length];
    }
}
