using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace alleBex
{
    internal static class MessageBroker
    {
        internal static BaseRow Call(RowChangedEventArgs e) => e.Row;
    }
}
