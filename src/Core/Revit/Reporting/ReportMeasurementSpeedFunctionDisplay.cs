/*
 * Specializes the speed measurement function base only by deciding whether values are converted
 * for display, and takes that decision from a state code.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.ComponentModel;
    
    /// <summary>
    /// Hides the type from editor completion lists, but it stays public and can still be
    /// constructed and used from code.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementSpeedFunctionDisplay : ReportMeasurementSpeedFunctionBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportMeasurementSpeedFunctionDisplay"/> class.
        /// </summary>
        public ReportMeasurementSpeedFunctionDisplay() { }
        #endregion
        
        #region Properties
        /// <summary>
        /// True for any nonzero result of state code 20904 and false only for zero; the code is
        /// read again on each access.
        /// </summary>
        protected override bool ConvertToDisplay => StateCodes.GetCode(20904) != 0;
        #endregion
    }
}
