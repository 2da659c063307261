using System.Drawing;
using DevExpress.XtraBars;

namespace alleBex
{
    internal static class InstanceHolder1135
    {
        internal static void Call(BarItemImageOptions options, Image image) => options.Image = image;
    }
}
