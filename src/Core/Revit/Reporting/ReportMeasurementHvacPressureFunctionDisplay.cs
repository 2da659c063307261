/*
 * Subclasses ReportMeasurementHvacPressureFunctionBase only to make ConvertToDisplay return true,
 * and the attribute keeps this type out of editor completion lists.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementHvacPressureFunctionDisplay : ReportMeasurementHvacPressureFunctionBase
    {
        public ReportMeasurementHvacPressureFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
