/*
 * Declares a record contract that extends ITextBase with a read-only Label and settable Caption
 * and Note strings, plus a three-value mode enumeration; neither holds logic.
 */
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Forms = System.Windows.Forms;
using Drawing = System.Drawing;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.ExtensibleStorage;
using System.Windows.Interop;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI.Events;

namespace alleBex
{
    internal interface IEntryRecord : ITextBase
    {
        /// <summary>
        /// Getter only, so code using this interface can read but not change the label, unlike
        /// Caption and Note.
        /// </summary>
        string Label
        {
            get;
        }

        string Caption
        {
            set;
            get;
        }

        string Note
        {
            set;
            get;
        }
    }

    internal enum ModeKind
    {
        /// <summary>
        /// Explicit values mean a cast from int maps 0, 1 and 2 to these names.
        /// </summary>
        Alpha = 0,
        Beta = 1,
        Gamma = 2,
    }
}
