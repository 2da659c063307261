using System.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace alleBex
{
    internal static class SelfHolder059
    {
        internal static EditHitInfo Call(BaseEditViewInfo viewInfo, Point point) => viewInfo.CalcHitInfo(point);
    }
}
