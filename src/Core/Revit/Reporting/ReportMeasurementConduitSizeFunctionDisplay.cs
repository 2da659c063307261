/*
 * Subclasses ReportMeasurementConduitSizeFunctionBase only to make ConvertToDisplay return true,
 * while the attribute keeps the type out of editor completion lists.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementConduitSizeFunctionDisplay : ReportMeasurementConduitSizeFunctionBase
    {
        public ReportMeasurementConduitSizeFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
