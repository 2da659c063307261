/*
 * Specializes the speed measurement function base only by choosing whether values are converted
 * for display, and reads that choice from its own state code.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.ComponentModel;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementSpeedFunctionValue : ReportMeasurementSpeedFunctionBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportMeasurementSpeedFunctionValue"/> class.
        /// </summary>
        public ReportMeasurementSpeedFunctionValue() { }
        #endregion
        
        #region Properties
        /// <summary>
        /// Returns true when state code 20908 is nonzero; negative codes also count as true,
        /// because only zero turns the conversion off.
        /// </summary>
        protected override bool ConvertToDisplay => StateCodes.GetCode(20908) != 0;
        #endregion
    }
}
