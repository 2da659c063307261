/*
 * Declares a three-value level enum and a named-color contract that exposes a color both as
 * settable text and as a drawing color.
 */
using System.Drawing;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.Attributes;
using DevExpress.XtraEditors;
using System.Windows.Controls;

namespace alleBex
{
    internal enum Level2
    {
        Low,
        Medium,
        High,
    }
    internal interface INamedColor
    {
        string Name { get; }
        string ColorValue { get; set; }
        /// <summary>
        /// Has no setter, so implementations decide how this relates to ColorValue.
        /// </summary>
        System.Drawing.Color Color { get; }
    }
}
