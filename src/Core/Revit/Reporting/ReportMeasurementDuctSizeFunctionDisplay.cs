/*
 * Subclasses ReportMeasurementDuctSizeFunctionBase only to make ConvertToDisplay return true, and
 * the attribute keeps the type out of editor completion lists.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementDuctSizeFunctionDisplay : ReportMeasurementDuctSizeFunctionBase
    {
        public ReportMeasurementDuctSizeFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
