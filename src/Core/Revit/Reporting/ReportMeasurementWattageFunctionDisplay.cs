/*
 * Specializes the wattage measurement function base only through the display conversion switch,
 * which is taken from a state code instead of a fixed value.
 */
namespace alleBex.Core.Revit.Reporting
{
    using System.ComponentModel;
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementWattageFunctionDisplay : ReportMeasurementWattageFunctionBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportMeasurementWattageFunctionDisplay"/> class.
        /// </summary>
        public ReportMeasurementWattageFunctionDisplay() { }
        #endregion
        #region Properties
        /// <summary>
        /// True whenever state code 20928 is nonzero; the code is read again on each access rather
        /// than captured when the object is constructed.
        /// </summary>
        protected override bool ConvertToDisplay => StateCodes.GetCode(20928) != 0;
        #endregion
    }
}
