using DevExpress.XtraVerticalGrid.Events;

namespace alleBex
{
    internal static class SingletonHolder0402
    {
        internal static RowChangeTypeEnum Call(RowChangedEventArgs e) => e.ChangeType;
    }
}
