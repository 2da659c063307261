/*
 * Specializes the time measurement function base only through the display conversion switch, which
 * is driven by a state code and not by a constant.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.ComponentModel;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementTimeFunctionDisplay : ReportMeasurementTimeFunctionBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportMeasurementTimeFunctionDisplay"/> class.
        /// </summary>
        public ReportMeasurementTimeFunctionDisplay() { }
        #endregion
        #region Properties
        /// <summary>
        /// True whenever state code 20912 is nonzero; the value is read fresh on each access, so
        /// nothing is cached in this instance.
        /// </summary>
        protected override bool ConvertToDisplay => StateCodes.GetCode(20912) != 0;
        #endregion
    }
}
