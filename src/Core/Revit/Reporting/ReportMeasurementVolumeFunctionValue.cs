/*
 * Specializes the volume measurement function base only by choosing whether values are converted
 * for display, and reads that choice from its own state code.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.ComponentModel;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementVolumeFunctionValue : ReportMeasurementVolumeFunctionBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportMeasurementVolumeFunctionValue"/> class.
        /// </summary>
        public ReportMeasurementVolumeFunctionValue() { }
        #endregion
        #region Properties
        /// <summary>
        /// Returns true for any nonzero value of state code 20924; only a result of exactly zero
        /// turns the conversion off.
        /// </summary>
        protected override bool ConvertToDisplay => StateCodes.GetCode(20924) != 0;
        #endregion
    }
}
