using DevExpress.XtraGrid.Columns;

namespace alleBex
{
    /// <summary>
    /// Follows one grid column of a schedule, with the unit its values are shown in.
    /// </summary>
    internal sealed class ScheduleGridColumnController
    {
        public ScheduleGridColumnController(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }

        /// <summary>
        /// The unit of the column's values; null for values without a unit.
        /// </summary>
        public UnitTypeMap? UnitType { get; set; }
    }
}
