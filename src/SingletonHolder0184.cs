using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class SingletonHolder0184
    {
        internal static Size Invoke(XtraForm form) => form.Size;
        internal static Size Get(XtraForm form) => form.Size;
    }
}
