/*
 * Gathers the literal names this assembly uses into one static class of internal string constants,
 * so callers share a single spelling instead of repeating the text. The class holds no state and
 * needs no particular call order.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.Attributes;
using System.Windows;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.DB.Events;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Security.Cryptography;

namespace alleBex
{
    internal static class ConduitBendNames
    {
        /// <summary>
        /// Because these are const, each value is embedded where it is referenced when that code is
        /// compiled, so any edit here changes the text every caller uses.
        /// </summary>
        internal const string ConvertKeyword = "Convert";
        /// <summary>
        /// The Dim entries run A to E and the Mark entries 1 to 4, all sharing the eE_ConduitBend_
        /// prefix.
        /// </summary>
        internal const string ConduitBendDimA = "eE_ConduitBend_DimA";
        internal const string ConduitBendDimB = "eE_ConduitBend_DimB";
        internal const string ConduitBendDimC = "eE_ConduitBend_DimC";
        internal const string ConduitBendDimD = "eE_ConduitBend_DimD";
        internal const string ConduitBendDimE = "eE_ConduitBend_DimE";
        internal const string ConduitBendMark1 = "eE_ConduitBend_Mark1";
        internal const string ConduitBendMark2 = "eE_ConduitBend_Mark2";
        internal const string ConduitBendMark3 = "eE_ConduitBend_Mark3";
        internal const string ConduitBendMark4 = "eE_ConduitBend_Mark4";
        internal const string ConduitBendAngle1 = "eE_ConduitBend_Angle1";
        internal const string UseNoseMinimumLength = "Use_Nose_Minimum_Length";
        internal const string NoseMinimumLength = "Nose_Minimum_Length";
        internal const string MaxConduitLength = "Max_Conduit_Length";
        internal const string OverallLength = "Overall_Length";
        internal const string TailRemnantLength = "Tail_Remnant_Length";
        internal const string SetOverallBendLength = "Set_Overall_Bend_Length";
        internal const string OverallBendLength = "Overall_Bend_Length";
        /// <summary>
        /// This value separates its words with spaces rather than underscores, unlike the other
        /// entries.
        /// </summary>
        internal const string FittingOutsideDiameter = "Fitting Outside Diameter";
        /// <summary>
        /// This value and the bend radius entry below carry the eE_ prefix without the ConduitBend_
        /// segment.
        /// </summary>
        internal const string ConduitCenterToEnd = "eE_Center_to_End";
        internal const string TwoPieceBend = "2_Piece_Bend";
        internal const string BackToBack = "Back_to_Back";
        internal const string ConduitBendRadius = "eE_Bend_Radius";
        internal const string ConcentricRadius = "Concentric_Radius";
    }
}
