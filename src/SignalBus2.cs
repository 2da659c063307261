using DevExpress.XtraEditors.ViewInfo;

namespace alleBex
{
    internal static class SignalBus2
    {
        internal static object Call(EditHitInfo hitInfo) => hitInfo.HitObject;
    }
}
