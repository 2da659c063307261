/*
 * Subclasses ReportMeasurementCableTraySizeFunctionBase only to make its ConvertToDisplay override
 * return true; the Value counterpart differs solely by returning false.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementCableTraySizeFunctionDisplay : ReportMeasurementCableTraySizeFunctionBase
    {
        public ReportMeasurementCableTraySizeFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
