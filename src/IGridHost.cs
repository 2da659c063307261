/*
 * Describes a grid component that exposes a DevExpress grid view and an active flag.
 */
using Autodesk.Revit.DB;
using alleBex.Properties;

namespace alleBex
{
    interface IGridHost : IGridComponent
    {
        DevExpress.XtraGrid.Views.Grid.GridView Grid { get; }
        bool IsActive { get; }
    }
}
