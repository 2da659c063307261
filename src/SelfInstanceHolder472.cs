using System.Drawing;
using DevExpress.Utils;

namespace alleBex
{
    internal static class SelfInstanceHolder472
    {
        internal static Font Invoke(AppearanceObject appearance) => appearance.Font;
    }
}
