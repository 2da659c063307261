/*
 * Specializes the time measurement function base only by choosing whether values are converted for
 * display, and reads that choice from a separate state code.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.ComponentModel;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementTimeFunctionValue : ReportMeasurementTimeFunctionBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportMeasurementTimeFunctionValue"/> class.
        /// </summary>
        public ReportMeasurementTimeFunctionValue() { }
        #endregion

        #region Properties
        /// <summary>
        /// Returns true for any nonzero state code 20916 and false only for zero; the code is read
        /// again each time the property is accessed.
        /// </summary>
        protected override bool ConvertToDisplay => StateCodes.GetCode(20916) != 0;
        #endregion
    }
}
