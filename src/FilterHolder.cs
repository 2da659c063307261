/*
 * Exposes one shared FilterHolder object through a static read-only field; the class declares no
 * other state or behaviour.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Properties;
using DevExpress.XtraEditors;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Visual;
using Autodesk.Revit.Exceptions;

namespace alleBex
{
    sealed class FilterHolder
    {
        internal static readonly FilterHolder Instance = new FilterHolder();
    }
}
