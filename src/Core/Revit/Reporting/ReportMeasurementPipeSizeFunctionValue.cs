/*
 * Subclasses ReportMeasurementPipeSizeFunctionBase only to make ConvertToDisplay return false; all
 * other behaviour is inherited unchanged from that base class.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementPipeSizeFunctionValue : ReportMeasurementPipeSizeFunctionBase
    {
        public ReportMeasurementPipeSizeFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
