using System;
using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    /// <summary>
    /// A grid column with the function that reads its value from a row, when one is set.
    /// </summary>
    internal sealed class ColumnState
    {
        public ColumnState(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }

        public Func<object, object> Getter { get; set; }
    }
}
