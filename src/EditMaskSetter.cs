using DevExpress.XtraEditors.Mask;

namespace alleBex
{
    internal static class EditMaskSetter
    {
        internal static void SetMask(MaskProperties mask, string value) => mask.EditMask = value;
    }
}
