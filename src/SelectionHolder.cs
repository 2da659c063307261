/*
 * Exposes one shared SelectionHolder object through a static read-only field; nothing else is
 * declared.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using alleBex.Properties;

namespace alleBex
{
    sealed class SelectionHolder
    {
        internal static readonly SelectionHolder Instance = new SelectionHolder();
    }
}
