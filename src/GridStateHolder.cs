/*
 * Exposes one shared GridStateHolder object through a static read-only field; the class declares
 * nothing else.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;

namespace alleBex
{
    sealed class GridStateHolder
    {
        internal static readonly GridStateHolder Instance = new GridStateHolder();
    }
}
