using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using alleBex.Properties;

namespace alleBex
{
    sealed class GridStyleFactory
    {
        protected internal static readonly GridStyleFactory Default = new GridStyleFactory();

        internal static readonly GridStyleFactory Instance = new GridStyleFactory();
    }
}
