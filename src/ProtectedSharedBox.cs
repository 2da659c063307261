using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class ProtectedSharedBox
    {
        internal static Rectangle Call(RadioGroup radioGroup, int index) => radioGroup.GetItemRectangle(index);
    }
}
