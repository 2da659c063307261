using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class FormPropertyProxy
    {
        internal static void Set(XtraForm form, Size size) => form.MinimumSize = size;
    }
}
