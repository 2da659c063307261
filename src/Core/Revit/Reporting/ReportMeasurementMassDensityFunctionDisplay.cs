/*
 * Subclasses ReportMeasurementMassDensityFunctionBase only to make ConvertToDisplay return true;
 * the Value counterpart differs solely by returning false instead.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementMassDensityFunctionDisplay : ReportMeasurementMassDensityFunctionBase
    {
        public ReportMeasurementMassDensityFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
