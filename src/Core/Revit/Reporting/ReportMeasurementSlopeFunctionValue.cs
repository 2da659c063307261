/*
 * Specializes the slope measurement function base only by choosing whether values are converted
 * for display, and reads that choice from a state code instead of fixing it.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.ComponentModel;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementSlopeFunctionValue : ReportMeasurementSlopeFunctionBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportMeasurementSlopeFunctionValue"/> class.
        /// </summary>
        public ReportMeasurementSlopeFunctionValue() { }
        #endregion

        #region Properties
        /// <summary>
        /// True when state code 20900 is any nonzero value; the expression body reads the code
        /// again on every access rather than caching it.
        /// </summary>
        protected override bool ConvertToDisplay => StateCodes.GetCode(20900) != 0;
        #endregion
    }
}
