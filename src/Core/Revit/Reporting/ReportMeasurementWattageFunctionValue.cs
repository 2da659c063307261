/*
 * Specializes the wattage measurement function base only by choosing whether values are converted
 * for display, and reads that choice from a separate state code.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.ComponentModel;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementWattageFunctionValue : ReportMeasurementWattageFunctionBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportMeasurementWattageFunctionValue"/> class.
        /// </summary>
        public ReportMeasurementWattageFunctionValue() { }
        #endregion
        #region Properties
        /// <summary>
        /// Returns true when state code 20932 is nonzero and false when it is zero; the code is
        /// read again on every access.
        /// </summary>
        protected override bool ConvertToDisplay => StateCodes.GetCode(20932) != 0;
        #endregion
    }
}
