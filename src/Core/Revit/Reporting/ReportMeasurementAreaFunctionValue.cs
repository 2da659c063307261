using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementAreaFunctionValue : ReportMeasurementAreaFunctionBase
    {
        public ReportMeasurementAreaFunctionValue()
        {
        }

        /// <summary>
        /// A constant, so every instance answers the same way; this is its only difference from
        /// ReportMeasurementAreaFunctionDisplay.
        /// </summary>
        protected override bool ConvertToDisplay => false;
    }
}
