/*
 * Declares three sealed classes, Sentinel8, Tokens and Terminal, and each one holds a single
 * static readonly field of its own type.
 */
using RevitApplication = Autodesk.Revit.ApplicationServices.Application;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Autodesk.Revit.DB.Electrical;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Visual;
using Autodesk.Revit.UI.Selection;
using System.Windows.Interop;
using DevExpress.Utils;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.Exceptions;
using Microsoft.VisualBasic;

namespace alleBex
{
    internal sealed class Sentinel8 {
        /// <summary>
        /// No initializer or static constructor assigns this field, so it keeps its default value
        /// of null.
        /// </summary>
        internal static readonly Sentinel8 Instance;
    }

    internal sealed class Tokens {
        /// <summary>
        /// Like the other two fields, this one is never assigned and reads as null.
        /// </summary>
        protected internal static readonly Tokens Default;
    }

    internal sealed class Terminal {
        internal static readonly Terminal Instance;
    }
}
