/*
 * Exposes one shared RowStateHolder object through a static read-only field.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

namespace alleBex
{
    sealed class RowStateHolder
    {
        internal static readonly RowStateHolder Instance = new RowStateHolder();
    }
}
