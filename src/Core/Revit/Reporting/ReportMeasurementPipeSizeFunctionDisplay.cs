/*
 * Subclasses ReportMeasurementPipeSizeFunctionBase only to make ConvertToDisplay return true; all
 * other behaviour is inherited unchanged from that base class.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementPipeSizeFunctionDisplay : ReportMeasurementPipeSizeFunctionBase
    {
        public ReportMeasurementPipeSizeFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
