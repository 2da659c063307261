using Autodesk.Revit.DB;

namespace alleBex
{
    interface IGridHost : IGridComponent
    {
        DevExpress.XtraGrid.Views.Grid.GridView Grid { get; }
        bool IsActive { get; }
    }
}
