/*
 * Specializes the volume measurement function base only by deciding whether values are converted
 * for display, using a state code as the switch.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.ComponentModel;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementVolumeFunctionDisplay : ReportMeasurementVolumeFunctionBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportMeasurementVolumeFunctionDisplay"/> class.
        /// </summary>
        public ReportMeasurementVolumeFunctionDisplay() { }
        #endregion
        #region Properties
        /// <summary>
        /// True when state code 20920 is nonzero; the expression body reads the code on every
        /// access, so the instance keeps no stored flag.
        /// </summary>
        protected override bool ConvertToDisplay => StateCodes.GetCode(20920) != 0;
        #endregion
    }
}
