using alleBex.Core.Revit.RunAlignment;
using Autodesk.Revit.DB;

namespace alleBex.Core.Utility
{
    /// <summary>
    /// Length text in the length units of the active document (internal lengths are in feet).
    /// </summary>
    internal static class Utility
    {
        internal static string ConvertInternalLengthToString(double value, LengthUnit lengthUnit, bool forEditing, bool checkForZero = false)
        {
            // A value within rounding noise of zero is shown as zero, not as a tiny negative.
            if (checkForZero && System.Math.Abs(value) < 1e-9)
            {
                value = 0.0;
            }

            return UnitFormatUtils.Format(GetUnits(lengthUnit), SpecTypeId.Length, value, forEditing);
        }

        /// <summary>
        /// Parses the text and formats it again, so typed text shows as a formatted length.
        /// </summary>
        internal static string ConvertInternalLengthToString(string text, LengthUnit lengthUnit, bool forEditing, bool checkForZero = false)
        {
            return ConvertInternalLengthToString(ConvertStringToInternalLength(text, lengthUnit, forEditing), lengthUnit, forEditing, checkForZero);
        }

        /// <summary>
        /// Zero when the text is no length.
        /// </summary>
        internal static double ConvertStringToInternalLength(string text, LengthUnit lengthUnit, bool forEditing)
        {
            return UnitFormatUtils.TryParse(GetUnits(lengthUnit), SpecTypeId.Length, text ?? "", out double value) ? value : 0.0;
        }

        private static Units GetUnits(LengthUnit lengthUnit)
        {
            return ActiveDocumentContext.ActiveDocument?.GetUnits() ?? new Units(UnitSystem.Imperial);
        }
    }
}
