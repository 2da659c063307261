using System.Drawing;
using DevExpress.XtraEditors;

namespace alleBex
{
    internal static class StaticHolder10211
    {
        internal static Point Invoke(XtraForm form) => form.Location;
    }
}
